/*
 * Client contract: full CRUD plus a list of every client without paging.
 */
using Zalvotia.Ics.CuringRoom.Clients.Dtos;

namespace Zalvotia.Ics.CuringRoom.Clients;

public interface ICuringRoomClientAppService : ICrudAppService<CuringRoomClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomClientDto>
{
    Task<List<CuringRoomClientDto>> GetAllListAsync();
}
