/*
 * Menu item names, each made of the HighFormwork prefix plus a dot and a suffix (e.g.
 * HighFormwork.HighFormworkHome); the menu contributors also pass them to permission checks.
 */
namespace Zalvotia.Ics.HighFormwork.Web.Menus
{
    public class HighFormworkMenus
    {
        public const string Prefix = "HighFormwork";

        public const string HighFormworkHome = Prefix + ".HighFormworkHome";

        public const string HighFormworkRecord = Prefix + ".HighFormworkRecord";

        public const string HighFormworkAlertRecord = Prefix + ".HighFormworkAlertRecord";

        public const string HighFormworkClient = Prefix + ".HighFormworkClient";

        public const string HighFormworkClientNode = Prefix + ".HighFormworkClientNode";
    }
}
