// Stand-in for ABP's navigation: the menu manager runs the contributors of AbpNavigationOptions, and a
// permission is granted when the signed-in user's configured Users:<name>:Permissions hold it.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
{
    public string Name { get; } = name;

    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;

    public string Icon { get; } = icon;

    public List<ApplicationMenuItem> Items { get; } = new();

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenu(string name) : ApplicationMenuItem(name, name);

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider services)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => services.GetRequiredService<IStringLocalizer<T>>();

    public Task<bool> IsGrantedAsync(string name)
    {
        var user = services.GetRequiredService<IHttpContextAccessor>().HttpContext?.User.Identity?.Name;
        var permissions = services.GetRequiredService<IConfiguration>().GetSection($"Users:{user}:Permissions");
        return Task.FromResult(user != null && permissions.GetChildren().Any(permission => permission.Value == name));
    }
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider services) : ITransientDependency
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        foreach (var contributor in options.Value.MenuContributors)
        {
            // This returns the menu exactly as the contributors built it, whereas ABP's
            // MenuManager then removes empty items and orders the rest.
            await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, services));
        }

        return menu;
    }
}
