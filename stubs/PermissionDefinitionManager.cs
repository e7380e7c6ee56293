// Stand-in for the host's permission definition manager: runs every provider's Define, then every
// provider's PostDefine, and hands out the groups.
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization.Permissions;

public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
{
    private readonly Dictionary<string, PermissionGroupDefinition> _groups = new();

    public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
    {
        var providerList = providers.ToList();
        foreach (var provider in providerList)
        {
            provider.Define(this);
        }
        foreach (var provider in providerList)
        {
            provider.PostDefine(this);
        }
    }

    public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
    {
        var group = new PermissionGroupDefinition { Name = name, DisplayName = displayName, MultiTenancySide = multiTenancySide };
        _groups.Add(name, group);
        return group;
    }

    public PermissionGroupDefinition GetGroup(string name)
    {
        // An unknown name throws KeyNotFoundException from the dictionary here; ABP's definition
        // context throws an AbpException.
        return _groups[name];
    }
}
