/*
 * Builds the Main menu's HighFormwork group. It adds one child link for each permission the
 * current user holds, and attaches the group only when at least one child was added.
 * ConfigureMenuAsync filters by menu name and hands off to ConfigureMainMenuAsync, which reuses
 * the HighFormworkMenus constants as permission names.
 */
using Zalvotia.Ics.HighFormwork.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.HighFormwork.Web.Menus
{
    public class HighFormworkMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Other menus pass through untouched.
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<HighFormworkResource>();
            // The group's name and route come from the bare prefix, so the group links to
            // ~/HighFormwork.
            var groupMenuItem = new ApplicationMenuItem(HighFormworkMenus.Prefix, l["Menu:HighFormwork"], $"~/{HighFormworkMenus.Prefix}", icon: "fa fa-globe");

            if (await context.IsGrantedAsync(HighFormworkMenus.HighFormworkHome))
            {
                groupMenuItem.AddItem(new ApplicationMenuItem(HighFormworkMenus.HighFormworkHome, l["Menu:HighFormworkHome"], "/HighFormwork/Home"));
            }

            if (await context.IsGrantedAsync(HighFormworkMenus.HighFormworkRecord))
            {
                groupMenuItem.AddItem(new ApplicationMenuItem(HighFormworkMenus.HighFormworkRecord, l["Menu:HighFormworkRecord"], $"/{HighFormworkMenus.Prefix}/Records/HighFormworkRecord"));
            }

            // The alert-record link is gated by the record permission with a .Close suffix
            // (HighFormwork.HighFormworkRecord.Close), not by its own constant.
            if (await context.IsGrantedAsync(HighFormworkMenus.HighFormworkRecord + ".Close"))
            {
                groupMenuItem.AddItem(new ApplicationMenuItem(HighFormworkMenus.HighFormworkAlertRecord, l["Menu:HighFormworkAlertRecord"], $"/{HighFormworkMenus.Prefix}/Records/HighFormworkAlertRecord"));
            }

            if (await context.IsGrantedAsync(HighFormworkMenus.HighFormworkClient))
            {
                groupMenuItem.AddItem(new ApplicationMenuItem(HighFormworkMenus.HighFormworkClient, l["Menu:HighFormworkClient"], $"/{HighFormworkMenus.Prefix}/Clients/HighFormworkClient"));
            }

            // Drops an empty group, so users with none of these permissions see no heading.
            if (groupMenuItem.Items.Count > 0)
            {
                context.Menu.AddItem(groupMenuItem);
            }
        }
    }
}
