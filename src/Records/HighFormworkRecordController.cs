/*
 * HTTP API for records: GET lists one client's records, taking clientId from the query string, and
 * POST creates a record from the JSON body.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.HighFormwork.Records.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records;

[ApiController]
[Route("api/high-formwork/records")]
public class HighFormworkRecordController(IHighFormworkRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<ListResultDto<HighFormworkRecordDto>> GetListAsync(Guid clientId) => service.GetListAsync(clientId);

    [HttpPost]
    public Task<HighFormworkRecordDto> CreateAsync(CreateUpdateHighFormworkRecordDto input) => service.CreateAsync(input);
}
