/*
 * Alert setting contract: full CRUD plus a list of every setting without paging.
 */
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;

namespace Zalvotia.Ics.CuringRoom.Alerts;

public interface ICuringRoomAlertSettingAppService : ICrudAppService<CuringRoomAlertSettingDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomAlertSettingDto>
{
    Task<List<CuringRoomAlertSettingDto>> GetAllListAsync();
}
