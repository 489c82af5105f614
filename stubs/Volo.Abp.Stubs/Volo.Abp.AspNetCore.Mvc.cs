// Stand-in for the package Volo.Abp.AspNetCore.Mvc, which NuGet here does not serve: it adds the MVC
// controllers and answers an EntityNotFoundException with 404.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            context.Services.AddControllers(options => options.Filters.Add(new EntityNotFoundExceptionFilter()));
        }

        private class EntityNotFoundExceptionFilter : IExceptionFilter
        {
            public void OnException(ExceptionContext context)
            {
                if (context.Exception is EntityNotFoundException)
                {
                    context.Result = new NotFoundObjectResult(context.Exception.Message);
                }
            }
        }
    }
}
