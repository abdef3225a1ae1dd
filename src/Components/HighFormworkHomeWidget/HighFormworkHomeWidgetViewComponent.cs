/*
 * Renders a home-page widget without fetching any server data. It only sets a style string and
 * returns a fixed Razor view.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.HighFormwork.Web.Components.HighFormworkHomeWidget
{
    /// <summary>
    /// Bundles the widget's own script and the SignalR browser client with this widget.
    /// </summary>
    [Widget(ScriptFiles = new[] { "/Components/HighFormworkHomeWidget/index.js", "/libs/signalr/browser/signalr.js" })]
    public class HighFormworkHomeWidgetViewComponent : AbpViewComponent
    {
        public IViewComponentResult Invoke(string style)
        {
            var viewModel = new HighFormworkHomeWidgetViewModel
            {
                Style = string.IsNullOrEmpty(style) ? "height:14rem" : style
            };
            return View("~/Components/HighFormworkHomeWidget/Default.cshtml", viewModel);
        }
    }
}
