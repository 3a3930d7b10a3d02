/*
 * Alert DTOs, which the DbContext also stores as its entity types, so their properties are the
 * table columns.
 */
namespace Zalvotia.Ics.CuringRoom.Alerts.Dtos;

public class CuringRoomAlertSettingDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    /// <summary>
    /// A reading raises an alert when it is below a Min bound or above a Max bound. A bound left
    /// out of the create body stays 0, so posting only maxTemperature 30 also makes any humidity
    /// above 0 cross MaxHumidity.
    /// </summary>
    public double MinTemperature { get; set; }
    public double MaxTemperature { get; set; }
    public double MinHumidity { get; set; }
    public double MaxHumidity { get; set; }
}

public class CreateUpdateCuringRoomAlertSettingDto
{
    public Guid ClientId { get; set; }
    public double MinTemperature { get; set; }
    public double MaxTemperature { get; set; }
    public double MinHumidity { get; set; }
    public double MaxHumidity { get; set; }
}

public class CuringRoomAlertRecordDto : EntityDto<Guid>
{
    public string DeviceNo { get; set; } = "";
    public string Content { get; set; } = "";
    public DateTime CreationTime { get; set; }
    /// <summary>
    /// False until SetCloseAsync changes it.
    /// </summary>
    public bool IsClose { get; set; }
    public string? CloseContent { get; set; }
}

public class CuringRoomAlertPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public string? DeviceNo { get; set; }
    public bool? IsClose { get; set; }
}

public class ReportCuringRoomAlertRecordDto
{
    public DateTime Date { get; set; }
    public int Count { get; set; }
}
