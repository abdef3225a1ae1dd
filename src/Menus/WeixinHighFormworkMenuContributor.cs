/*
 * Variant main-menu contributor that adds one top-level link to /Weixin/HighFormwork/Home when the
 * user holds the HighFormworkHome permission. It adds no group and none of the standard
 * contributor's other links.
 */
using Zalvotia.Ics.HighFormwork.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.HighFormwork.Web.Menus
{
    public class WeixinHighFormworkMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<HighFormworkResource>();
            // Uses the same home permission as the standard contributor, so the same users qualify
            // under either one.
            if (await context.IsGrantedAsync(HighFormworkMenus.HighFormworkHome))
            {
                context.Menu.AddItem(new ApplicationMenuItem(WeixinHighFormworkMenus.Home, l["Menu:HighFormwork"], url: "/Weixin/HighFormwork/Home"));
            }
        }
    }
}
