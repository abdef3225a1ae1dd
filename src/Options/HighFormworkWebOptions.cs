/*
 * Web-layer options holding one flag, false unless configured.
 */
namespace Zalvotia.Ics.HighFormwork.Web.Options
{
    public class HighFormworkWebOptions
    {
        /// <summary>
        /// 启用微信模式
        /// </summary>
        public bool WeixinMode { get; set; }
    }
}
