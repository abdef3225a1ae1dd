/*
 * Backs the HighFormwork index page with a page model whose empty GET handler adds no request
 * logic of its own.
 */
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.HighFormwork.Localization;
using Zalvotia.Ics.HighFormwork.Permissions;
using Zalvotia.Ics.HighFormwork.Web.Menus;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.HighFormwork {
    public class IndexModel : HighFormworkPageModel
    {
        public void OnGet()
        {

        }

    }
}
