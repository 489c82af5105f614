using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// Pulls in the shared domain module, the DDD contracts and authorization so the permission
    /// names resolve.
    /// </summary>
    [DependsOn(
        typeof(FireDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
        )]
    public class FireApplicationContractsModule : AbpModule
    {
    }
}
