// Stand-in for the package Volo.Abp.Authorization, which NuGet here does not serve: permission
// definitions, a manager that runs every registered definition provider once, and one ASP.NET Core
// policy per permission, met when the signed-in user holds that permission.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
        /// <summary>
        /// The claim type under which the sign-in puts each permission that a user holds.
        /// </summary>
        public const string PermissionClaimType = "permission";

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddAuthorization();
            // ABP itself grants a permission through its permission checker and value providers;
            // this stub only looks for a matching permission claim on the user.
            context.Services.AddOptions<AuthorizationOptions>().Configure<PermissionDefinitionManager>((options, permissions) =>
            {
                foreach (var permission in permissions.GetPermissions())
                {
                    options.AddPolicy(permission.Name, policy => policy.RequireClaim(PermissionClaimType, permission.Name));
                }
            });
        }
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    /// <summary>
    /// Providers are registered by ABP's conventional registration, exposed under this interface.
    /// </summary>
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionGroupDefinition
    {
        public PermissionGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            var permission = new PermissionDefinition(name, displayName, multiTenancySide, null);
            Permissions.Add(permission);
            return permission;
        }
    }

    public class PermissionDefinition
    {
        public PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide, PermissionDefinition parent)
        {
            Name = name;
            DisplayName = displayName;
            MultiTenancySide = multiTenancySide;
            Parent = parent;
        }

        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public MultiTenancySides MultiTenancySide { get; }

        public PermissionDefinition Parent { get; }

        public List<PermissionDefinition> Children { get; } = new();

        public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            var child = new PermissionDefinition(name, displayName, multiTenancySide, this);
            Children.Add(child);
            return child;
        }
    }

    public class PermissionDefinitionManager : ISingletonDependency
    {
        private readonly Lazy<List<PermissionGroupDefinition>> _groups;

        public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
        {
            _groups = new Lazy<List<PermissionGroupDefinition>>(() =>
            {
                var context = new PermissionDefinitionContext();
                foreach (var provider in providers)
                {
                    provider.Define(context);
                }
                return context.Groups;
            });
        }

        public IReadOnlyList<PermissionGroupDefinition> GetGroups()
        {
            return _groups.Value;
        }

        /// <summary>
        /// Every permission of every group, children included.
        /// </summary>
        public IReadOnlyList<PermissionDefinition> GetPermissions()
        {
            return GetGroups().SelectMany(group => group.Permissions).SelectMany(WithChildren).ToList();
        }

        public PermissionDefinition GetOrNull(string name)
        {
            return GetPermissions().FirstOrDefault(permission => permission.Name == name);
        }

        private static IEnumerable<PermissionDefinition> WithChildren(PermissionDefinition permission)
        {
            return permission.Children.SelectMany(WithChildren).Prepend(permission);
        }

        private class PermissionDefinitionContext : IPermissionDefinitionContext
        {
            public List<PermissionGroupDefinition> Groups { get; } = new();

            /// <summary>
            /// A repeated group name is added again here, while ABP throws. GetOrNull then returns
            /// the first permission with that name, whereas ABP rejects duplicate permission names.
            /// </summary>
            public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
            {
                var group = new PermissionGroupDefinition(name, displayName);
                Groups.Add(group);
                return group;
            }
        }
    }
}
