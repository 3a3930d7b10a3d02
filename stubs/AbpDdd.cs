// Stand-in for Volo.Abp.Ddd.Application and .Domain (not served here): DTO bases, CRUD app services on EF Core.
using System.Linq.Dynamic.Core;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; } = default!;
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// No upper bound is checked here; ABP's request DTO rejects a MaxResultCount above its
        /// MaxMaxResultCount.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
        public string? Sorting { get; set; }
    }

    public class PagedResultDto<T>(long totalCount, List<T> items)
    {
        public long TotalCount { get; } = totalCount;
        public List<T> Items { get; } = items;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : AbpException
    {
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IReadOnlyAppService<TDto, TKey, TGetListInput> : IRemoteService
    {
        Task<TDto> GetAsync(TKey id);
        Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TDto, TKey, TGetListInput, TCreateUpdateInput> : IReadOnlyAppService<TDto, TKey, TGetListInput>
    {
        Task<TDto> CreateAsync(TCreateUpdateInput input);
        Task<TDto> UpdateAsync(TKey id, TCreateUpdateInput input);
        Task DeleteAsync(TKey id);
    }

    /// <summary>
    /// In this stub the DTO is itself the EF entity, read from a DbSet and returned as is. ABP's
    /// CrudAppService instead uses a repository over a separate entity type and maps it to the DTO.
    /// </summary>
    public abstract class CrudAppService<TDto, TKey, TGetListInput, TCreateUpdateInput> : ICrudAppService<TDto, TKey, TGetListInput, TCreateUpdateInput>, ITransientDependency
        where TDto : EntityDto<TKey>, new()
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        protected CrudAppService(DbContext dbContext)
        {
            DbContext = dbContext;
            Entities = dbContext.Set<TDto>();
        }

        protected DbContext DbContext { get; }
        protected DbSet<TDto> Entities { get; }

        public virtual Task<TDto> GetAsync(TKey id)
        {
            return GetEntityByIdAsync(id);
        }

        public virtual async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
        {
            var query = CreateFilteredQuery(input);
            var totalCount = await query.LongCountAsync();
            var items = await query.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? "Id" : input.Sorting!).PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
            return new PagedResultDto<TDto>(totalCount, items);
        }

        public virtual async Task<TDto> CreateAsync(TCreateUpdateInput input)
        {
            var entity = Entities.Add(new TDto()).Entity;
            DbContext.Entry(entity).CurrentValues.SetValues(input!);
            await DbContext.SaveChangesAsync();
            return entity;
        }

        public virtual async Task<TDto> UpdateAsync(TKey id, TCreateUpdateInput input)
        {
            var entity = await GetEntityByIdAsync(id);
            DbContext.Entry(entity).CurrentValues.SetValues(input!);
            await DbContext.SaveChangesAsync();
            return entity;
        }

        public virtual async Task DeleteAsync(TKey id)
        {
            Entities.Remove(await GetEntityByIdAsync(id));
            await DbContext.SaveChangesAsync();
        }

        protected virtual IQueryable<TDto> CreateFilteredQuery(TGetListInput input)
        {
            return Entities;
        }

        protected async Task<TDto> GetEntityByIdAsync(TKey id)
        {
            return await Entities.FindAsync(id) ?? throw new EntityNotFoundException();
        }
    }
}
