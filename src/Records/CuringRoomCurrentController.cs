/*
 * Exposes CuringRoomCurrent records over HTTP, keyed by string ids rather than Guids, plus lookups
 * by device number and by client. Every action hands its arguments straight to the injected
 * service and returns its task.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

[RemoteService(Name = "CuringRoomCuringRoomCurrent")]
[Route("/api/ics/curing-room/records/current")]
public class CuringRoomCurrentController : CuringRoomController, ICuringRoomCurrentAppService
{
    private readonly ICuringRoomCurrentAppService _service;

    public CuringRoomCurrentController(ICuringRoomCurrentAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<CuringRoomCurrentDto> CreateAsync([FromBody] CreateUpdateCuringRoomCurrentDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// Literal routes such as "by-device-no" outrank the "{id}" template. A request to that path
    /// therefore never reaches GetAsync, even though id is a plain string.
    /// </summary>
    [HttpGet]
    [Route("by-device-no")]
    public virtual Task<CuringRoomCurrentDto> GetByDeviceNoAsync(string deviceNo)
    {
        return _service.GetByDeviceNoAsync(deviceNo);
    }

    /// <summary>
    /// The route has no {id} segment, so id must be sent as a query value, e.g. by-clientId?id=...
    /// </summary>
    [HttpGet]
    [Route("by-clientId")]
    public Task<CuringRoomCurrentDto> GetByClientIdAsync(Guid id)
    {
        return _service.GetByClientIdAsync(id);
    }

    /// <summary>
    /// Because id is a string, any text segment matches, and no Guid parsing happens before the
    /// service is called.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<CuringRoomCurrentDto> UpdateAsync(string id, [FromBody] CreateUpdateCuringRoomCurrentDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(string id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<CuringRoomCurrentDto> GetAsync(string id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CuringRoomCurrentDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
