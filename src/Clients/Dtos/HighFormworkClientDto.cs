/*
 * A client as returned to callers, mapped from HighFormworkClient, with the Id carried in the
 * EntityDto base.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos;

public class HighFormworkClientDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string Remark { get; set; }
}
