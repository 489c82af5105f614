/*
 * Domain layer module that loads the shared localization setup first.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire
{
    [DependsOn(typeof(FireDomainSharedModule))]
    public class FireDomainModule : AbpModule
    {
    }
}
