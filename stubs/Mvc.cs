// Stand-ins for ABP's AbpViewComponent and for its MVC and UI modules: Razor Pages, controllers,
// localization, cookie sign-in and widgets.
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpViewComponent : ViewComponent
{
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddRazorPages();
        context.Services.AddControllers();
        context.Services.AddLocalization();
        context.Services.AddHttpContextAccessor();
        context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
        context.Services.AddSingleton<IViewComponentActivator, WidgetViewComponentActivator>();
    }
}
