using Zalvotia.Ics.MessageNumber.Web;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.HighFormwork.Web.MessageNumber
{
    public class HighFormworkMessageNumberWebContributor : IMessageNumberWebContributor, ITransientDependency
    {
        public Task ConfigureAsync(MessageNumberContext context)
        {
            // When no item is registered under this key nothing changes; this contributor only
            // adjusts an existing item and never adds one.
            var wells = context.FindItem("HighFormwork");
            if (wells != null)
            {
                wells.Order = 22;
                wells.ModalUrl = "HighFormwork/Records/HighFormworkAlarmRecord/ListModal";
            }

            return Task.CompletedTask;
        }
    }
}
