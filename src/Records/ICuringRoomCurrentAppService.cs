/*
 * Current reading contract: CRUD keyed by device number, plus lookup by device number or by client
 * id.
 */
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

public interface ICuringRoomCurrentAppService : ICrudAppService<CuringRoomCurrentDto, string, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomCurrentDto>
{
    Task<CuringRoomCurrentDto> GetByDeviceNoAsync(string deviceNo);
    Task<CuringRoomCurrentDto> GetByClientIdAsync(Guid id);
}
