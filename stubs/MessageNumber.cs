// Stand-in for the MessageNumber web module (a sibling module): contributors adjust the items that
// the layout links to.
namespace Zalvotia.Ics.MessageNumber.Web;

public interface IMessageNumberWebContributor
{
    Task ConfigureAsync(MessageNumberContext context);
}

public class MessageNumberItem(string name)
{
    public string Name { get; } = name;

    public int Order { get; set; }

    public string ModalUrl { get; set; }
}

public class MessageNumberContext
{
    public List<MessageNumberItem> Items { get; } = new();

    public MessageNumberItem FindItem(string name) => Items.FirstOrDefault(item => item.Name == name);
}
