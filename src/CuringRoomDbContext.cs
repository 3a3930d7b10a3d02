/*
 * EF Core context whose entity types are the DTO classes themselves. Each app service reaches its
 * set through Set<TDto>(), and by convention the Id property is the key.
 */
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;
using Zalvotia.Ics.CuringRoom.Clients.Dtos;
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom;

public class CuringRoomDbContext : DbContext
{
    public CuringRoomDbContext(DbContextOptions<CuringRoomDbContext> options) : base(options)
    {
    }

    public DbSet<CuringRoomClientDto> Clients => Set<CuringRoomClientDto>();
    public DbSet<CuringRoomAlertSettingDto> AlertSettings => Set<CuringRoomAlertSettingDto>();
    public DbSet<CuringRoomAlertRecordDto> AlertRecords => Set<CuringRoomAlertRecordDto>();
    /// <summary>
    /// Keyed by a string Id that CuringRoomCurrentAppService.CreateAsync sets to the device number.
    /// </summary>
    public DbSet<CuringRoomCurrentDto> Currents => Set<CuringRoomCurrentDto>();
    public DbSet<CuringRoomRecordDto> Records => Set<CuringRoomRecordDto>();
}
