// Stand-in for the package Volo.Abp.MultiTenancy, which NuGet here does not serve: the sides a
// permission may be granted on.
using System;

namespace Volo.Abp.MultiTenancy
{
    [Flags]
    public enum MultiTenancySides
    {
        Tenant = 1,
        Host = 2,
        Both = Tenant | Host
    }
}
