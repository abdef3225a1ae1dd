/*
 * Input for a new record; it is mapped onto a new entity whose close fields stay at their
 * defaults.
 */
namespace Zalvotia.Ics.HighFormwork.Records.Dtos;

public class CreateUpdateHighFormworkRecordDto
{
    public Guid ClientId { get; set; }

    public string DeviceNo { get; set; }

    public string Content { get; set; }

    public DateTime RecordTime { get; set; }
}
