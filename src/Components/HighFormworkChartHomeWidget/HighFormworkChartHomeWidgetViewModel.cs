/*
 * Carries the inline style and the client dropdown options from the chart widget component to its
 * view.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace Zalvotia.Ics.HighFormwork.Web.Components.HighFormworkChartHomeWidget
{
    public class HighFormworkChartHomeWidgetViewModel
    {
        public string Style { get; set; }
        public List<SelectListItem> ClientList { get; set; }
    }
}
