/*
 * Client operations resolved from DI: fetch one by id, list every client, or create one from
 * input.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients;

public interface IHighFormworkClientAppService
{
    Task<HighFormworkClientDto> GetAsync(Guid id);

    Task<ListResultDto<HighFormworkClientDto>> GetAllListAsync();

    Task<HighFormworkClientDto> CreateAsync(CreateUpdateHighFormworkClientDto input);
}
