/*
 * Reading DTOs, also stored as entities: the current reading per device, its history rows, and the
 * daily report request and result.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.CuringRoom.Records.Dtos;

public class CuringRoomCurrentDto : EntityDto<string>
{
    public string DeviceNo { get; set; } = "";
    public double Temperature { get; set; }
    public double Humidity { get; set; }
    /// <summary>
    /// Local time of the last save, also copied into the CreationTime of the record and of any
    /// alert.
    /// </summary>
    public DateTime UpdateTime { get; set; }
}

public class CreateUpdateCuringRoomCurrentDto
{
    [Required]
    public string DeviceNo { get; set; } = "";
    public double Temperature { get; set; }
    public double Humidity { get; set; }
}

public class CuringRoomRecordDto : EntityDto<Guid>
{
    public string DeviceNo { get; set; } = "";
    public double Temperature { get; set; }
    public double Humidity { get; set; }
    public DateTime CreationTime { get; set; }
}

public class CuringRoomRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public string? DeviceNo { get; set; }
}

public class CuringRoomRecordReportRequestDto
{
    [Required]
    public string DeviceNo { get; set; } = "";
    /// <summary>
    /// StartTime and EndTime are inclusive. An EndTime with no time part means midnight, so later
    /// readings that day are left out.
    /// </summary>
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}

public class CuringRoomRecordReportDto
{
    public DateTime Date { get; set; }
    public double Temperature { get; set; }
    public double Humidity { get; set; }
}
