/*
 * Renders a home-page chart widget. On each call it fetches the full client list from the client
 * application service and turns it into dropdown options. It then passes those options and a style
 * string to a fixed Razor view.
 */
using Zalvotia.Ics.HighFormwork.Clients;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.HighFormwork.Web.Components.HighFormworkChartHomeWidget
{
    /// <summary>
    /// Lists the scripts ABP bundles with this widget: the ECharts and Moment.js libraries,
    /// Moment's zh-cn locale, and the widget's own script.
    /// </summary>
    [Widget(ScriptFiles = new[] { "/libs/echarts/echarts.js", "/libs/moment/moment.js", "/libs/moment/locale/zh-cn.js", "/Components/HighFormworkChartHomeWidget/index.js" })]
    public class HighFormworkChartHomeWidgetViewComponent : AbpViewComponent
    {
        private readonly IHighFormworkClientAppService _clientService;

        public HighFormworkChartHomeWidgetViewComponent(IHighFormworkClientAppService clientService)
        {
            _clientService = clientService;
        }

        public async Task<IViewComponentResult> InvokeAsync(string style)
        {
            var result = await _clientService.GetAllListAsync();
            // Each option shows the client's name and carries its Id as a string. A null or empty
            // style falls back to height:14rem.
            var viewModel = new HighFormworkChartHomeWidgetViewModel
            {
                Style = string.IsNullOrEmpty(style) ? "height:14rem" : style,
                ClientList = result.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList()
            };
            return View("~/Components/HighFormworkChartHomeWidget/Default.cshtml", viewModel);
        }
    }
}
