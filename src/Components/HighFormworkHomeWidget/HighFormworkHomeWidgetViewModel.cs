/*
 * Holds the inline style string passed to the home widget's view.
 */
namespace Zalvotia.Ics.HighFormwork.Web.Components.HighFormworkHomeWidget
{
    public class HighFormworkHomeWidgetViewModel
    {
        public string Style { get; set; }
    }
}
