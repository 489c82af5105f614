using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Fire.Clients;

namespace Zalvotia.Ics.Fire.EntityFrameworkCore
{
    public class FireDbContext : DbContext
    {
        public FireDbContext(DbContextOptions<FireDbContext> options)
            : base(options)
        {
        }

        public DbSet<FireClient> FireClients { get; set; }

        public DbSet<FireClientNode> FireClientNodes { get; set; }
    }
}
