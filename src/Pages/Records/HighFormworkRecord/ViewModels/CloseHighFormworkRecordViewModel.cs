/*
 * Form for closing a record: who closed it, when, and the problem, treatment and result text.
 * CloserId is a hidden input, so it travels with the form without being shown. The Display names
 * are localization keys.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.Records.HighFormworkRecord.ViewModels;

public class CloseHighFormworkRecordViewModel
{
    [HiddenInput(DisplayValue = false)]
    public Guid? CloserId { get; set; }

    [Display(Name = "HighFormworkRecordCloserName")]
    public string CloserName { get; set; }

    [Display(Name = "HighFormworkRecordCloseTime")]
    public DateTime? CloseTime { get; set; }

    [Display(Name = "HighFormworkRecordProblemReason")]
    public string ProblemReason { get; set; }

    [Display(Name = "HighFormworkRecordTreatmentMethod")]
    public string TreatmentMethod { get; set; }

    [Display(Name = "HighFormworkRecordProcessingResults")]
    public string ProcessingResults { get; set; }
}
