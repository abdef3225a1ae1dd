/*
 * Backs the module's home page; the empty GET handler only renders the view.
 */
using Zalvotia.Ics.HighFormwork.Localization;
using Zalvotia.Ics.HighFormwork.Permissions;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.HighFormwork.Home
{
    public class IndexModel : HighFormworkPageModel
    {
        public void OnGet()
        {

        }

    }

}
