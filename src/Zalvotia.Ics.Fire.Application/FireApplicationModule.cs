using Volo.Abp.Modularity;
using Zalvotia.Ics.Fire.EntityFrameworkCore;

namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// The app services, found by ABP's conventional registration, work on FireDbContext.
    /// </summary>
    [DependsOn(typeof(FireApplicationContractsModule))]
    [DependsOn(typeof(FireEntityFrameworkCoreModule))]
    public class FireApplicationModule : AbpModule
    {
    }
}
