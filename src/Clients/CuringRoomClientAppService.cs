/*
 * Gives full CRUD over clients, each pairing a name with a device number, plus an unpaged list of
 * all clients.
 */
using Zalvotia.Ics.CuringRoom.Clients.Dtos;

namespace Zalvotia.Ics.CuringRoom.Clients;

public class CuringRoomClientAppService : CrudAppService<CuringRoomClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomClientDto>, ICuringRoomClientAppService
{
    public CuringRoomClientAppService(CuringRoomDbContext dbContext) : base(dbContext)
    {
    }

    public Task<List<CuringRoomClientDto>> GetAllListAsync()
    {
        return Entities.ToListAsync();
    }
}
