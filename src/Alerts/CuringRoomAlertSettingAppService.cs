/*
 * Gives full CRUD over per-client temperature and humidity bounds, plus GetAllListAsync, which
 * returns every setting with no paging or sorting.
 */
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;

namespace Zalvotia.Ics.CuringRoom.Alerts;

public class CuringRoomAlertSettingAppService : CrudAppService<CuringRoomAlertSettingDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomAlertSettingDto>, ICuringRoomAlertSettingAppService
{
    public CuringRoomAlertSettingAppService(CuringRoomDbContext dbContext) : base(dbContext)
    {
    }

    public Task<List<CuringRoomAlertSettingDto>> GetAllListAsync()
    {
        return Entities.ToListAsync();
    }
}
