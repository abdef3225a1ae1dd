/*
 * Base page model that points derived pages' localization at the module's resource and their
 * object mapping at the web module's mapper context.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Zalvotia.Ics.HighFormwork.Localization;

namespace Zalvotia.Ics.HighFormwork.Web.Pages;

/* Inherit your PageModel classes from this class.
 */
public abstract class HighFormworkPageModel : AbpPageModel
{
    protected HighFormworkPageModel()
    {
        LocalizationResourceType = typeof(HighFormworkResource);
        ObjectMapperContext = typeof(HighFormworkWebModule);
    }
}
