/*
 * Form fields for entering a record: the client, the device number, the content and the time it
 * was recorded.
 */
namespace Zalvotia.Ics.HighFormwork.Web.Pages.Records.HighFormworkRecord.ViewModels;

public class CreateEditHighFormworkRecordViewModel
{
    public Guid ClientId { get; set; }

    public string DeviceNo { get; set; }

    public string Content { get; set; }

    public DateTime RecordTime { get; set; }
}
