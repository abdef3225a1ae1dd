/*
 * Menu name constants. Home is the shared prefix followed by ".Home".
 */
namespace Zalvotia.Ics.HighFormwork.Web.Menus
{
   public class WeixinHighFormworkMenus
    {
        public const string Prefix = "WeixinHighFormwork";
        public const string Home = Prefix + ".Home";
    }
}
