/*
 * Provides HTTP endpoints for client records, each a pass-through to the injected client
 * application service with identical arguments. Validation, persistence and mapping therefore
 * happen in that service rather than here.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.CuringRoom.Clients.Dtos;
using System.Collections.Generic;

namespace Zalvotia.Ics.CuringRoom.Clients;

[RemoteService(Name = "CuringRoomCuringRoomClient")]
[Route("/api/ics/curing-room/clients/client")]
public class CuringRoomClientController : CuringRoomController, ICuringRoomClientAppService
{
    private readonly ICuringRoomClientAppService _service;

    public CuringRoomClientController(ICuringRoomClientAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Returns the whole list unpaged, unlike GetListAsync at the empty route, which takes paging
    /// and sorting input.
    /// </summary>
    [HttpGet]
    [Route("list")]
    public virtual Task<List<CuringRoomClientDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }

    [HttpPost]
    [Route("")]
    public virtual Task<CuringRoomClientDto> CreateAsync([FromBody] CreateUpdateCuringRoomClientDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<CuringRoomClientDto> UpdateAsync(Guid id, [FromBody] CreateUpdateCuringRoomClientDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    /// <summary>
    /// Returns a plain Task, so a successful delete produces no response body.
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<CuringRoomClientDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// input has no [FromBody], so on this GET its paging and sorting fields are read from request
    /// values.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<CuringRoomClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
