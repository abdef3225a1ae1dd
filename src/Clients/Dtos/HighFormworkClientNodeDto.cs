/*
 * A client node as shown to callers, with the owning client's name in ClientName beside its
 * ClientId, device number and remark.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Clients.Dtos;

public class HighFormworkClientNodeDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }

    public string ClientName { get; set; }

    public string DeviceNo { get; set; }

    public string Name { get; set; }

    public string Remark { get; set; }
}
