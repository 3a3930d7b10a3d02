/*
 * Serves create, read, update, delete and listing of alert settings over HTTP. Each call goes with
 * its arguments unchanged to the injected service of the same interface, and the controller holds
 * no state besides that reference.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.CuringRoom.Alerts.Dtos;

namespace Zalvotia.Ics.CuringRoom.Alerts;

[RemoteService(Name = "CuringRoomCuringRoomAlertSetting")]
[Route("/api/ics/curing-room/alerts/alert-setting")]
public class CuringRoomAlertSettingController : CuringRoomController, ICuringRoomAlertSettingAppService
{
    private readonly ICuringRoomAlertSettingAppService _service;

    public CuringRoomAlertSettingController(ICuringRoomAlertSettingAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// The literal route "list" takes precedence over the "{id}" template, so GET
    /// .../alert-setting/list reaches this action rather than GetAsync.
    /// </summary>
    [HttpGet]
    [Route("list")]
    public virtual Task<List<CuringRoomAlertSettingDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }

    [HttpPost]
    [Route("")]
    public virtual Task<CuringRoomAlertSettingDto> CreateAsync([FromBody] CreateUpdateCuringRoomAlertSettingDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// The key travels in the URL and the new values in the JSON body. The same DTO type serves
    /// both creation and update.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<CuringRoomAlertSettingDto> UpdateAsync(Guid id, [FromBody] CreateUpdateCuringRoomAlertSettingDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<CuringRoomAlertSettingDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CuringRoomAlertSettingDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
