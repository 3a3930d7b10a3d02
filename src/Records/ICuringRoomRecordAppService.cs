/*
 * Reading history contract: read-only get and list, plus daily averages for one device.
 */
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

public interface ICuringRoomRecordAppService : IReadOnlyAppService<CuringRoomRecordDto, Guid, CuringRoomRecordPagedAndSortedResultRequestDto>
{
    Task<List<CuringRoomRecordReportDto>> GetReportListAsync(CuringRoomRecordReportRequestDto input);
}
