// Stand-in for the package Volo.Abp.Security, which NuGet here does not serve: the signed-in user of
// the current HTTP request.
using System;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }

        string UserName { get; }
    }

    public class CurrentUser : ICurrentUser, ITransientDependency
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public CurrentUser(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        public Guid? Id => Guid.TryParse(Principal?.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;

        public string UserName => Principal?.FindFirstValue(ClaimTypes.Name);

        private ClaimsPrincipal Principal => _httpContextAccessor.HttpContext?.User;
    }
}
