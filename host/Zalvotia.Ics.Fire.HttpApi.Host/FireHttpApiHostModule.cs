/*
 * Root module of the host: its dependencies bring in the HTTP API, the application services and
 * the database layer.
 */
using Volo.Abp.Modularity;
using Zalvotia.Ics.SignIn;

namespace Zalvotia.Ics.Fire
{
    [DependsOn(typeof(FireHttpApiModule))]
    [DependsOn(typeof(FireApplicationModule))]
    [DependsOn(typeof(SignInStandInModule))]
    public class FireHttpApiHostModule : AbpModule
    {
    }
}
