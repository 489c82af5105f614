/*
 * Registers FireDbContext on SQLite, reading the connection string named Default. At startup it
 * makes sure the schema exists before any request is served.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire.EntityFrameworkCore
{
    /// <summary>
    /// FireDbContext on the SQLite file of the connection string "Default"; the schema is created at start.
    /// </summary>
    [DependsOn(typeof(FireDomainModule))]
    public class FireEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // The lambda runs whenever a context is resolved, so configuration is read then rather
            // than at registration.
            context.Services.AddDbContext<FireDbContext>((services, options) =>
                options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // FireDbContext is scoped, so a scope is needed to resolve it, and disposing the scope
            // releases the context.
            using var scope = context.ServiceProvider.CreateScope();
            // EnsureCreated builds the tables only when the database is missing. An existing
            // database is left unchanged, so new columns will not appear in it.
            scope.ServiceProvider.GetRequiredService<FireDbContext>().Database.EnsureCreated();
        }
    }
}
