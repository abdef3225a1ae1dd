/*
 * ABP module that wires the feature together. It picks a menu contributor from the options the
 * host bound, and registers AutoMapper profiles from this assembly, SignalR, and Razor pages whose
 * data-annotation texts come from HighFormworkResource. It also registers a SQLite context using
 * the Default connection string and creates the database when the application starts.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.HighFormwork.EntityFrameworkCore;
using Zalvotia.Ics.HighFormwork.Localization;
using Zalvotia.Ics.HighFormwork.Web.Menus;
using Zalvotia.Ics.HighFormwork.Web.Options;

namespace Zalvotia.Ics.HighFormwork.Web;

[DependsOn(typeof(AbpAspNetCoreMvcModule))]
public class HighFormworkWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // This runs the PreConfigure actions queued by the host, so WeixinMode reflects the
        // HighFormworkWeb section; exactly one of the two contributors is added.
        var options = context.Services.ExecutePreConfiguredActions<HighFormworkWebOptions>();
        Configure<AbpNavigationOptions>(navigation => navigation.MenuContributors.Add(
            options.WeixinMode ? new WeixinHighFormworkMenuContributor() : new HighFormworkMenuContributor()));

        context.Services.AddAutoMapper(typeof(HighFormworkWebModule));
        context.Services.AddSignalR();
        context.Services.AddRazorPages().AddDataAnnotationsLocalization(localization =>
            localization.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(HighFormworkResource)));
        context.Services.AddDbContext<HighFormworkDbContext>((services, db) =>
            db.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // A scope is needed because AddDbContext registers the context as scoped. EnsureCreated
        // builds the tables when the database has none and leaves an existing schema as it is.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<HighFormworkDbContext>().Database.EnsureCreated();
    }
}
