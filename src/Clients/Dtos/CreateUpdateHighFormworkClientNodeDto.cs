/*
 * Input for a client node: a device number, name and remark under the client named by ClientId.
 */
namespace Zalvotia.Ics.HighFormwork.Clients.Dtos;

public class CreateUpdateHighFormworkClientNodeDto
{
    public Guid ClientId { get; set; }

    public string DeviceNo { get; set; }

    public string Name { get; set; }

    public string Remark { get; set; }
}
