/*
 * Serves stored alert records straight from the AlertRecords set. Besides the inherited get and
 * paged list, it filters the list by device number and closed flag, closes an alert with a note,
 * and counts alerts per calendar day.
 */
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;

namespace Zalvotia.Ics.CuringRoom.Alerts;

public class CuringRoomAlertRecordAppService : CrudAppService<CuringRoomAlertRecordDto, Guid, CuringRoomAlertPagedAndSortedResultRequestDto, CuringRoomAlertRecordDto>, ICuringRoomAlertRecordAppService
{
    public CuringRoomAlertRecordAppService(CuringRoomDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Throws EntityNotFoundException for an unknown id. The change is saved at once, and the
    /// tracked entity itself is returned.
    /// </summary>
    public async Task<CuringRoomAlertRecordDto> SetCloseAsync(Guid id, bool isClose, string? closeContent)
    {
        var alert = await GetEntityByIdAsync(id);
        alert.IsClose = isClose;
        alert.CloseContent = closeContent;
        await DbContext.SaveChangesAsync();
        return alert;
    }

    public async Task<List<ReportCuringRoomAlertRecordDto>> GetReportListAsync(string deviceNo)
    {
        // A null, empty or whitespace device number counts the alerts of every device.
        var alerts = await Entities.WhereIf(!deviceNo.IsNullOrWhiteSpace(), alert => alert.DeviceNo == deviceNo).ToListAsync();
        // Grouping runs in memory on the loaded rows, so days without alerts get no entry.
        return alerts.GroupBy(alert => alert.CreationTime.Date).OrderBy(day => day.Key).Select(day => new ReportCuringRoomAlertRecordDto
        {
            Date = day.Key,
            Count = day.Count()
        }).ToList();
    }

    /// <summary>
    /// A null IsClose returns open and closed alerts alike.
    /// </summary>
    protected override IQueryable<CuringRoomAlertRecordDto> CreateFilteredQuery(CuringRoomAlertPagedAndSortedResultRequestDto input)
    {
        return Entities
            .WhereIf(!input.DeviceNo.IsNullOrWhiteSpace(), alert => alert.DeviceNo == input.DeviceNo)
            .WhereIf(input.IsClose.HasValue, alert => alert.IsClose == input.IsClose);
    }
}
