using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire
{
    /// <summary>
    /// Registers the resource-file localizer that reads the FireResource texts.
    /// </summary>
    public class FireDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
