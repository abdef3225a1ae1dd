/*
 * Client entity kept in the Clients set; EF Core takes Id as its key by convention.
 */
namespace Zalvotia.Ics.HighFormwork.Clients;

public class HighFormworkClient
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Remark { get; set; }
}
