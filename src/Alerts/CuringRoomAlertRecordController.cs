/*
 * Exposes alert records over HTTP under a fixed route prefix. Each action passes its arguments
 * unchanged to an injected implementation of the same application service interface and returns
 * that service's task, so all querying and closing logic lives behind _service.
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

[RemoteService(Name = "CuringRoomCuringRoomAlertRecord")]
[Route("/api/ics/curing-room/alerts/alert-record")]
public class CuringRoomAlertRecordController : CuringRoomController, ICuringRoomAlertRecordAppService
{
    private readonly ICuringRoomAlertRecordAppService _service;

    public CuringRoomAlertRecordController(ICuringRoomAlertRecordAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// id comes from the route. isClose and closeContent have no [FromBody], so MVC binds them from
    /// request values such as the query string.
    /// </summary>
    [HttpPost]
    [Route("{id}/set-close")]
    public virtual Task<CuringRoomAlertRecordDto> SetCloseAsync(Guid id, bool isClose, string? closeContent)
    {
        return _service.SetCloseAsync(id, isClose, closeContent);
    }

    /// <summary>
    /// The literal "report-list" segment takes precedence over the "{id}" template, so this path
    /// never reaches GetAsync.
    /// </summary>
    [HttpGet]
    [Route("report-list")]
    public virtual Task<List<ReportCuringRoomAlertRecordDto>> GetReportListAsync(string deviceNo)
    {
        return _service.GetReportListAsync(deviceNo);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<CuringRoomAlertRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CuringRoomAlertRecordDto>> GetListAsync(CuringRoomAlertPagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
