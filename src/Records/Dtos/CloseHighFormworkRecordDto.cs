/*
 * Input for closing a record; it is mapped onto the stored record, so each field here overwrites
 * the one of the same name there.
 */
namespace Zalvotia.Ics.HighFormwork.Records.Dtos;

public class CloseHighFormworkRecordDto
{
    public bool IsClosed { get; set; }

    public DateTime? CloseTime { get; set; }

    public Guid CloserId { get; set; }

    public string CloserName { get; set; }

    public string ProblemReason { get; set; }

    public string TreatmentMethod { get; set; }

    public string ProcessingResults { get; set; }
}
