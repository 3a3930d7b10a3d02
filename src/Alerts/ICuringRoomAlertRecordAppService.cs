/*
 * Alert record contract: read-only get and paged list, closing an alert with a note, and per-day
 * alert counts.
 */
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;

namespace Zalvotia.Ics.CuringRoom.Alerts;

public interface ICuringRoomAlertRecordAppService : IReadOnlyAppService<CuringRoomAlertRecordDto, Guid, CuringRoomAlertPagedAndSortedResultRequestDto>
{
    Task<CuringRoomAlertRecordDto> SetCloseAsync(Guid id, bool isClose, string? closeContent);
    Task<List<ReportCuringRoomAlertRecordDto>> GetReportListAsync(string deviceNo);
}
