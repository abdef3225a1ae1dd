/*
 * Reads, creates and closes records through the EF Core context. After every save it broadcasts
 * the stored record as RecordChanged to every connected hub client. Create and close share
 * SaveAndSendAsync, so the message always reflects what was saved.
 */
using AutoMapper;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.HighFormwork.EntityFrameworkCore;
using Zalvotia.Ics.HighFormwork.Records.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records;

public class HighFormworkRecordAppService(HighFormworkDbContext db, IMapper mapper, IHubContext<HighFormworkHub> hub)
    : IHighFormworkRecordAppService, ITransientDependency
{
    public async Task<HighFormworkRecordDto> GetAsync(Guid id)
    {
        return mapper.Map<HighFormworkRecordDto>(await db.Records.FindAsync(id));
    }

    public async Task<ListResultDto<HighFormworkRecordDto>> GetListAsync(Guid clientId)
    {
        // Records come back oldest first by RecordTime; a client with no records gives an empty
        // list.
        var records = await db.Records.Where(record => record.ClientId == clientId).OrderBy(record => record.RecordTime).ToListAsync();
        return new ListResultDto<HighFormworkRecordDto> { Items = mapper.Map<List<HighFormworkRecordDto>>(records) };
    }

    public async Task<HighFormworkRecordDto> CreateAsync(CreateUpdateHighFormworkRecordDto input)
    {
        var record = mapper.Map<HighFormworkRecord>(input);
        db.Records.Add(record);
        return await SaveAndSendAsync(record);
    }

    public async Task<HighFormworkRecordDto> CloseAsync(Guid id, CloseHighFormworkRecordDto input)
    {
        // The close input is mapped onto the entity that FindAsync returned and EF Core tracks, so
        // the save updates that row in place.
        return await SaveAndSendAsync(mapper.Map(input, await db.Records.FindAsync(id)));
    }

    private async Task<HighFormworkRecordDto> SaveAndSendAsync(HighFormworkRecord record)
    {
        // Saving before sending means hub clients only hear about changes that were stored.
        await db.SaveChangesAsync();
        var dto = mapper.Map<HighFormworkRecordDto>(record);
        await hub.Clients.All.SendAsync("RecordChanged", dto);
        return dto;
    }
}
