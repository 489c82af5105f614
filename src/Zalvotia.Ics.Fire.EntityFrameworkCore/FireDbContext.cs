/*
 * EF Core context with one table per entity set, each keyed by the class's Id by convention.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Records;

namespace Zalvotia.Ics.Fire.EntityFrameworkCore
{
    public class FireDbContext : DbContext
    {
        public FireDbContext(DbContextOptions<FireDbContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// FireClientNodes refer to rows here only through ClientId. No navigation property is
        /// defined.
        /// </summary>
        public DbSet<FireClient> FireClients { get; set; }

        public DbSet<FireClientNode> FireClientNodes { get; set; }

        public DbSet<FireAlertRecord> FireAlertRecords { get; set; }
    }
}
