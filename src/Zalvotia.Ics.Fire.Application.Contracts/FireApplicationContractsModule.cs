/*
 * ABP module that makes sure the shared domain, DDD application-contract and authorization modules
 * load before this one.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;
namespace Zalvotia.Ics.Fire
{
    [DependsOn(typeof(FireDomainSharedModule))]
    [DependsOn(typeof(AbpDddApplicationContractsModule))]
    [DependsOn(typeof(AbpAuthorizationModule))]
    public class FireApplicationContractsModule : AbpModule
    {
    }
}
