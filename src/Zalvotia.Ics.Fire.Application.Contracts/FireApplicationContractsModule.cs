/*
 * ABP module that makes sure the shared domain, DDD application-contract and authorization modules
 * load before this one.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;
namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// Pulls in the shared domain module, the DDD contracts and authorization so the permission
    /// names resolve.
    /// </summary>
    [DependsOn(typeof(FireDomainSharedModule))]
    [DependsOn(typeof(AbpDddApplicationContractsModule))]
    [DependsOn(typeof(AbpAuthorizationModule))]
    public class FireApplicationContractsModule : AbpModule
    {
    }
}
