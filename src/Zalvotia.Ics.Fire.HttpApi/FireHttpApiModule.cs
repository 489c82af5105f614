/*
 * Adds ABP's MVC layer and the service contracts the controllers implement.
 */
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire
{
    [DependsOn(typeof(FireApplicationContractsModule))]
    [DependsOn(typeof(AbpAspNetCoreMvcModule))]
    public class FireHttpApiModule : AbpModule
    {
    }
}
