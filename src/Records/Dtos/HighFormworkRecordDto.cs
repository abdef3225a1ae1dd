/*
 * A record as the API returns it and the hub pushes it: the entered fields plus the close state,
 * which keeps its defaults until CloseAsync stores values.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.HighFormwork.Records.Dtos;

public class HighFormworkRecordDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }

    public string DeviceNo { get; set; }

    public string Content { get; set; }

    public DateTime RecordTime { get; set; }

    public bool IsClosed { get; set; }

    public DateTime? CloseTime { get; set; }

    public Guid? CloserId { get; set; }

    public string CloserName { get; set; }

    public string ProblemReason { get; set; }

    public string TreatmentMethod { get; set; }

    public string ProcessingResults { get; set; }
}
