/*
 * Client DTOs, the first also stored as the entity. An empty or missing Name or DeviceNo fails
 * input validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.CuringRoom.Clients.Dtos;

public class CuringRoomClientDto : EntityDto<Guid>
{
    public string Name { get; set; } = "";
    public string DeviceNo { get; set; } = "";
}

public class CreateUpdateCuringRoomClientDto
{
    [Required]
    public string Name { get; set; } = "";
    [Required]
    public string DeviceNo { get; set; } = "";
}
