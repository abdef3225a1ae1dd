/*
 * Form fields for creating or editing a client; the Display names are localization keys resolved
 * through HighFormworkResource.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClient.ViewModels;

public class CreateEditHighFormworkClientViewModel
{
    [Display(Name = "HighFormworkClientName")]
    public string Name { get; set; }

    [Display(Name = "HighFormworkClientRemark")]
    public string Remark { get; set; }
}
