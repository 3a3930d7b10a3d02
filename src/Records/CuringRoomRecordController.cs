/*
 * Offers read-only HTTP access to curing room records: a report list, a single record by Guid and
 * a paged list. Each is forwarded unchanged to the injected record service.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.CuringRoom.Records.Dtos;

namespace Zalvotia.Ics.CuringRoom.Records;

[RemoteService(Name = "CuringRoomCuringRoomRecord")]
[Route("/api/ics/curing-room/records/record")]
public class CuringRoomRecordController : CuringRoomController, ICuringRoomRecordAppService
{
    private readonly ICuringRoomRecordAppService _service;

    public CuringRoomRecordController(ICuringRoomRecordAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// The report filter input has no [FromBody], so on this GET its fields come from request
    /// values. The literal "report-list" path wins over "{id}".
    /// </summary>
    [HttpGet]
    [Route("report-list")]
    public virtual Task<List<CuringRoomRecordReportDto>> GetReportListAsync(CuringRoomRecordReportRequestDto input)
    {
        return _service.GetReportListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<CuringRoomRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CuringRoomRecordDto>> GetListAsync(CuringRoomRecordPagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
