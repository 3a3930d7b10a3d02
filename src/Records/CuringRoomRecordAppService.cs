/*
 * Gives read access to the reading history, with a list filtered by device and a report of daily
 * averages over a time range.
 */
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

public class CuringRoomRecordAppService : CrudAppService<CuringRoomRecordDto, Guid, CuringRoomRecordPagedAndSortedResultRequestDto, CuringRoomRecordDto>, ICuringRoomRecordAppService
{
    public CuringRoomRecordAppService(CuringRoomDbContext dbContext) : base(dbContext)
    {
    }

    public async Task<List<CuringRoomRecordReportDto>> GetReportListAsync(CuringRoomRecordReportRequestDto input)
    {
        // Both ends of the range are inclusive, and the device must match exactly.
        var records = await Entities
            .Where(record => record.DeviceNo == input.DeviceNo && record.CreationTime >= input.StartTime && record.CreationTime <= input.EndTime)
            .ToListAsync();
        // Averages per calendar day in memory: readings of 20/50 and 40/60 on one day give 30/55.
        return records.GroupBy(record => record.CreationTime.Date).OrderBy(day => day.Key).Select(day => new CuringRoomRecordReportDto
        {
            Date = day.Key,
            Temperature = day.Average(record => record.Temperature),
            Humidity = day.Average(record => record.Humidity)
        }).ToList();
    }

    protected override IQueryable<CuringRoomRecordDto> CreateFilteredQuery(CuringRoomRecordPagedAndSortedResultRequestDto input)
    {
        // A blank device number lists the records of all devices.
        return Entities.WhereIf(!input.DeviceNo.IsNullOrWhiteSpace(), record => record.DeviceNo == input.DeviceNo);
    }
}
