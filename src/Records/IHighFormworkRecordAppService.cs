/*
 * Record operations: get one by id, list a client's records, create a record, or close an existing
 * one by id; create and close return the saved record.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.HighFormwork.Records.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records;

public interface IHighFormworkRecordAppService
{
    Task<HighFormworkRecordDto> GetAsync(Guid id);

    Task<ListResultDto<HighFormworkRecordDto>> GetListAsync(Guid clientId);

    Task<HighFormworkRecordDto> CreateAsync(CreateUpdateHighFormworkRecordDto input);

    Task<HighFormworkRecordDto> CloseAsync(Guid id, CloseHighFormworkRecordDto input);
}
