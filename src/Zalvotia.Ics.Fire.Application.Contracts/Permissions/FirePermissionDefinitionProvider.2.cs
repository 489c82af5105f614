using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Fire.Localization;

namespace Zalvotia.Ics.Fire.Permissions
{
    public class FirePermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            // Grants are stored by permission name, so renaming any name here drops existing
            // grants.
            var ics = context.AddGroup("Fire", L("Permission:Fire"));

            // Host only, so tenants can never be granted these. Each child repeats Host because
            // AddChild's side defaults to Both.
            var fireRecords = ics.AddPermission("Fire.FireRecord", L("Permission:FireRecord"), MultiTenancySides.Host);
            fireRecords.AddChild("Fire.FireRecord.Create", L("Permission:Create"), MultiTenancySides.Host);
            fireRecords.AddChild("Fire.FireRecord.Update", L("Permission:Update"), MultiTenancySides.Host);
            fireRecords.AddChild("Fire.FireRecord.Delete", L("Permission:Delete"), MultiTenancySides.Host);

            // With no side given these default to Both, so host and tenants can be granted them.
            var fireAlertRecords = ics.AddPermission("Fire.FireAlertRecord", L("Permission:FireAlertRecord"));
            fireAlertRecords.AddChild("Fire.FireAlertRecord.Close", L("Permission:Close"));

            var fireClients = ics.AddPermission("Fire.FireClient", L("Permission:FireClient"));
            fireClients.AddChild("Fire.FireClient.Create", L("Permission:Create"));
            fireClients.AddChild("Fire.FireClient.Update", L("Permission:Update"));
            fireClients.AddChild("Fire.FireClient.Delete", L("Permission:Delete"));
        }

        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<FireResource>(name);
        }
    }
}
