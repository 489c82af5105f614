/*
 * Registers the Fire permission tree with ABP's permission system. It creates one group with three
 * parent permissions, for records, alarm records and client sites, and each parent has child
 * actions. Display names are resolved through FireResource localization.
 */
using Zalvotia.Ics.Fire.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Fire.Permissions
{
    public class FirePermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            // Grants are stored by permission name, so renaming any name here drops existing
            // grants.
            var moduleGroup = context.AddGroup(FirePermissions.GroupName, L("Permission:Fire"));

            // Record permissions and their children pass MultiTenancySides.Host, so they are
            // offered only on the host side and can't be granted inside a tenant. Each child repeats
            // Host because AddChild's side defaults to Both.
            var fireRecordPermission = moduleGroup.AddPermission(FirePermissions.FireRecord.Default, L("Permission:FireRecord"), MultiTenancySides.Host);
            fireRecordPermission.AddChild(FirePermissions.FireRecord.Create, L("Permission:Create"), MultiTenancySides.Host);
            fireRecordPermission.AddChild(FirePermissions.FireRecord.Update, L("Permission:Update"), MultiTenancySides.Host);
            fireRecordPermission.AddChild(FirePermissions.FireRecord.Delete, L("Permission:Delete"), MultiTenancySides.Host);

            // The alarm-record and client permissions pass no side, so they take ABP's default,
            // which makes them available to both host and tenants.
            var fireAlertRecordPermission = moduleGroup.AddPermission(FirePermissions.FireAlertRecord.Default, L("Permission:FireAlertRecord"));
            fireAlertRecordPermission.AddChild(FirePermissions.FireAlertRecord.Close, L("Permission:Close"));

            var fireClientPermission = moduleGroup.AddPermission(FirePermissions.FireClient.Default, L("Permission:FireClient"));
            fireClientPermission.AddChild(FirePermissions.FireClient.Create, L("Permission:Create"));
            fireClientPermission.AddChild(FirePermissions.FireClient.Update, L("Permission:Update"));
            fireClientPermission.AddChild(FirePermissions.FireClient.Delete, L("Permission:Delete"));
            fireClientPermission.AddChild(FirePermissions.FireClient.Reset, L("Permission:Reset"));
        }

        /// <summary>
        /// Wraps a key as a localizable string from FireResource that is resolved when shown. Keys
        /// such as "Permission:Create" are shared by several children.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<FireResource>(name);
        }
    }
}
