// Stand-in for the ICS sign-in server, which can't be had here. A request names its user in
// "Authorization: Bearer <user name>"; a user listed in configuration under SignIn:Users:<user name>,
// with an Id and the Permissions granted, is signed in with them. Any other request is anonymous.
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SignIn
{
    public class SignInStandInModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddAuthentication(SignInStandInHandler.SchemeName)
                .AddScheme<AuthenticationSchemeOptions, SignInStandInHandler>(SignInStandInHandler.SchemeName, null);
        }
    }

    public class SignInStandInHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        public const string SchemeName = "Bearer";

        private readonly IConfiguration _configuration;

        public SignInStandInHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, IConfiguration configuration)
            : base(options, logger, encoder)
        {
            _configuration = configuration;
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var authorization = Request.Headers.Authorization.ToString();
            var userName = authorization.StartsWith(SchemeName + " ") ? authorization.Substring(SchemeName.Length + 1).Trim() : null;
            var user = _configuration.GetSection("SignIn:Users:" + userName);
            if (string.IsNullOrEmpty(userName) || !user.Exists())
            {
                return Task.FromResult(AuthenticateResult.NoResult());
            }

            var claims = user.GetSection("Permissions").GetChildren()
                .Select(permission => new Claim(AbpAuthorizationModule.PermissionClaimType, permission.Value))
                .Append(new Claim(ClaimTypes.NameIdentifier, user["Id"]))
                .Append(new Claim(ClaimTypes.Name, userName));
            var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
        }
    }
}
