/*
 * Adjusts the existing HighFormwork entry of the message-number list: it places the entry at order
 * 22 and points its modal at the alarm-record list modal. It does nothing when that entry is
 * absent.
 */
using Zalvotia.Ics.MessageNumber.Web;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.HighFormwork.Web.MessageNumber
{
    public class HighFormworkMessageNumberWebContributor : IMessageNumberWebContributor, ITransientDependency
    {
        public Task ConfigureAsync(MessageNumberContext context)
        {
            var item = context.FindItem("HighFormwork");
            if (item != null)
            {
                item.Order = 22;
                item.ModalUrl = "HighFormwork/Records/HighFormworkAlarmRecord/ListModal";
            }

            return Task.CompletedTask;
        }
    }
}
