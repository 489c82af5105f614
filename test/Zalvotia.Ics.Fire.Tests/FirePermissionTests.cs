/*
 * Checks the permission definitions that the contracts module registers, without starting the HTTP
 * host. It covers the single group, the order of parents and children, their tenancy sides and
 * localized display names. It also checks that the defined names match the list of constants
 * exactly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.MultiTenancy;
using Xunit;
using Zalvotia.Ics.Fire.Permissions;

namespace Zalvotia.Ics.Fire
{
    public class FirePermissionTests
    {
        [Fact]
        public async Task Contracts_module_defines_the_fire_permission_tree_with_localized_names()
        {
            // The configuration is replaced with an in-memory one that holds only the telemetry
            // switch, so no appsettings file or environment setting reaches the module.
            using var application = await AbpApplicationFactory.CreateAsync<FireApplicationContractsModule>(options =>
                options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                    .AddInMemoryCollection(new Dictionary<string, string> { ["Abp:Telemetry:IsEnabled"] = "false" }).Build()));
            await application.InitializeAsync();
            var manager = application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>();
            var localizer = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();

            var group = Assert.Single(manager.GetGroups());
            Assert.Equal(FirePermissions.GroupName, group.Name);
            Assert.Equal("Fire alarm", group.DisplayName.Localize(localizer));
            // Assert.Equal compares sequences element by element, so this also pins the definition
            // order: records, then alarm records, then clients.
            Assert.Equal(
                new[] { FirePermissions.FireRecord.Default, FirePermissions.FireAlertRecord.Default, FirePermissions.FireClient.Default },
                group.Permissions.Select(permission => permission.Name));
            // Index 2 is the client permission, by the order checked above, and its four children
            // must appear in exactly this order.
            Assert.Equal(
                new[] { FirePermissions.FireClient.Create, FirePermissions.FireClient.Update, FirePermissions.FireClient.Delete, FirePermissions.FireClient.Reset },
                group.Permissions[2].Children.Select(child => child.Name));
            Assert.Equal(FirePermissions.FireAlertRecord.Close, Assert.Single(group.Permissions[1].Children).Name);

            var recordDelete = manager.GetOrNull(FirePermissions.FireRecord.Delete);
            // Assert.Same requires the parent to be the very definition object held in the group,
            // not just one with the same name.
            Assert.Same(group.Permissions[0], recordDelete.Parent);
            Assert.Equal(MultiTenancySides.Host, recordDelete.Parent.MultiTenancySide);
            Assert.Equal(MultiTenancySides.Host, recordDelete.MultiTenancySide);
            Assert.Equal("Delete", recordDelete.DisplayName.Localize(localizer));

            var reset = manager.GetOrNull(FirePermissions.FireClient.Reset);
            // Reset is open to both host and tenants, unlike the host-only record permissions.
            Assert.Equal(MultiTenancySides.Both, reset.MultiTenancySide);
            Assert.Equal(MultiTenancySides.Both, reset.Parent.MultiTenancySide);
            Assert.Equal("Reset", reset.DisplayName.Localize(localizer));
            Assert.Equal("Alarm records", manager.GetOrNull(FirePermissions.FireAlertRecord.Default).DisplayName.Localize(localizer));

            // The group name is dropped because the group is not itself a permission. Both sides
            // are sorted, so only the names and their counts matter: a constant without a
            // definition, a definition without a constant, or a duplicate fails the test.
            Assert.Equal(
                FirePermissions.GetAll().Where(name => name != FirePermissions.GroupName).OrderBy(name => name),
                manager.GetPermissions().Select(permission => permission.Name).OrderBy(name => name));
        }
    }
}
