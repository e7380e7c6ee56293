// Stand-in for Volo.Abp.MultiTenancy's MultiTenancySides.
using System;

namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}
