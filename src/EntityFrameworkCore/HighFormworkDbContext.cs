/*
 * EF Core context over the clients and records tables; the web module points it at SQLite and
 * creates the schema at startup.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Records;

namespace Zalvotia.Ics.HighFormwork.EntityFrameworkCore;

public class HighFormworkDbContext(DbContextOptions<HighFormworkDbContext> options) : DbContext(options)
{
    public DbSet<HighFormworkClient> Clients { get; set; }

    public DbSet<HighFormworkRecord> Records { get; set; }
}
