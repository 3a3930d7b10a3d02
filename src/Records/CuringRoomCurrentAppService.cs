/*
 * Keeps the latest reading of each device, keyed by device number. Create upserts, while update
 * needs an existing row. Both go through SaveReadingAsync, which also adds a history record and
 * any alert records, all committed by one SaveChangesAsync.
 */
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

public class CuringRoomCurrentAppService : CrudAppService<CuringRoomCurrentDto, string, PagedAndSortedResultRequestDto, CreateUpdateCuringRoomCurrentDto>, ICuringRoomCurrentAppService
{
    /// <summary>
    /// Kept typed because the base exposes only a plain DbContext, and the reading path needs the
    /// Clients, Records, AlertSettings and AlertRecords sets.
    /// </summary>
    private readonly CuringRoomDbContext _dbContext;

    public CuringRoomCurrentAppService(CuringRoomDbContext dbContext) : base(dbContext)
    {
        _dbContext = dbContext;
    }

    public override async Task<CuringRoomCurrentDto> CreateAsync(CreateUpdateCuringRoomCurrentDto input)
    {
        // Upsert: an existing device row is overwritten, and a new one gets an Id equal to the
        // input device number.
        var current = await Entities.FindAsync(input.DeviceNo) ?? Entities.Add(new CuringRoomCurrentDto { Id = input.DeviceNo }).Entity;
        return await SaveReadingAsync(current, input);
    }

    public override async Task<CuringRoomCurrentDto> UpdateAsync(string id, CreateUpdateCuringRoomCurrentDto input)
    {
        return await SaveReadingAsync(await GetEntityByIdAsync(id), input);
    }

    public Task<CuringRoomCurrentDto> GetByDeviceNoAsync(string deviceNo)
    {
        return GetEntityByIdAsync(deviceNo);
    }

    /// <summary>
    /// Finds the client by id, then the reading of that client's device. If either lookup finds
    /// nothing, it throws EntityNotFoundException.
    /// </summary>
    public async Task<CuringRoomCurrentDto> GetByClientIdAsync(Guid id)
    {
        var client = await _dbContext.Clients.FindAsync(id) ?? throw new EntityNotFoundException();
        return await GetEntityByIdAsync(client.DeviceNo);
    }

    /// <summary>Keeps the reading as current and as a record; alerts for each client setting it leaves.</summary>
    private async Task<CuringRoomCurrentDto> SaveReadingAsync(CuringRoomCurrentDto current, CreateUpdateCuringRoomCurrentDto input)
    {
        // Copies the input's DeviceNo, Temperature and Humidity by property name and leaves Id
        // untouched.
        _dbContext.Entry(current).CurrentValues.SetValues(input);
        current.UpdateTime = DateTime.Now;
        _dbContext.Records.Add(new CuringRoomRecordDto { DeviceNo = current.DeviceNo, Temperature = current.Temperature, Humidity = current.Humidity, CreationTime = current.UpdateTime });
        // Picks the settings of every client whose DeviceNo matches the reading and whose bounds
        // the reading crosses. With bounds of 10–30 °C and humidity up to 90, a reading of 40/60
        // matches and 20/50 does not.
        var leftSettings = await _dbContext.AlertSettings
            .Where(setting => _dbContext.Clients.Any(client => client.Id == setting.ClientId && client.DeviceNo == current.DeviceNo))
            .Where(setting => current.Temperature < setting.MinTemperature || current.Temperature > setting.MaxTemperature
                || current.Humidity < setting.MinHumidity || current.Humidity > setting.MaxHumidity)
            .ToListAsync();
        // Adds one alert per matching setting, so two clients on the same device can yield two
        // alerts for one reading.
        _dbContext.AlertRecords.AddRange(leftSettings.Select(setting => new CuringRoomAlertRecordDto
        {
            DeviceNo = current.DeviceNo,
            Content = $"Temperature {current.Temperature}, humidity {current.Humidity}",
            CreationTime = current.UpdateTime
        }));
        await _dbContext.SaveChangesAsync();
        return current;
    }
}
