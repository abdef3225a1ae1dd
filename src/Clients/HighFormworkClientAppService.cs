/*
 * Reads and creates clients directly through the EF Core context, converting between entities and
 * DTOs with AutoMapper. ITransientDependency registers it as transient.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.EntityFrameworkCore;

namespace Zalvotia.Ics.HighFormwork.Clients;

public class HighFormworkClientAppService(HighFormworkDbContext db, IMapper mapper) : IHighFormworkClientAppService, ITransientDependency
{
    public async Task<HighFormworkClientDto> GetAsync(Guid id)
    {
        // An unknown id gives a null entity, which AutoMapper maps to a null DTO.
        return mapper.Map<HighFormworkClientDto>(await db.Clients.FindAsync(id));
    }

    public async Task<ListResultDto<HighFormworkClientDto>> GetAllListAsync()
    {
        return new ListResultDto<HighFormworkClientDto> { Items = mapper.Map<List<HighFormworkClientDto>>(await db.Clients.ToListAsync()) };
    }

    public async Task<HighFormworkClientDto> CreateAsync(CreateUpdateHighFormworkClientDto input)
    {
        var client = mapper.Map<HighFormworkClient>(input);
        db.Clients.Add(client);
        // EF Core gives the Guid key a value when the entity is added, so the DTO mapped after the
        // save carries the new Id.
        await db.SaveChangesAsync();
        return mapper.Map<HighFormworkClientDto>(client);
    }
}
