/*
 * Declares the ComponentManagement permission group and ties every permission in it to the
 * EnableModule feature. Define runs first and adds two parent permissions, each with Create,
 * Update and Delete children. PostDefine then looks the group up by name and adds one shared state
 * checker to each of those permissions. As a result, turning the feature off disables the whole
 * group at once.
 */
using Zalvotia.Ics.ComponentManagement.Features;
using Zalvotia.Ics.ComponentManagement.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Reflection;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.ComponentManagement.Permissions;

public class ComponentManagementPermissionDefinitionProvider : PermissionDefinitionProvider
{
    /// <summary>
    /// PostDefine runs after the Define step of the providers, so the group and its children
    /// already exist when it is looked up here.
    /// </summary>
    public override void PostDefine(IPermissionDefinitionContext context)
    {
        var permissionGroup = context.GetGroup(ComponentManagementPermissions.GroupName);
        // One checker instance is shared by all permissions, since it keeps nothing but the
        // feature name.
        var enableSimpleStateChecker = new ComponentManagementEnableSimpleStateChecker(ComponentManagementFeatures.EnableModule);
        // GetPermissionsWithChildren flattens parents and children, so the Create, Update and
        // Delete children get the checker too, not only the two parents.
        foreach (var permissionDefinition in permissionGroup.GetPermissionsWithChildren())
        {
            permissionDefinition.StateCheckers.Add(enableSimpleStateChecker);
        }
    }

    public override void Define(IPermissionDefinitionContext context)
    {
        // MultiTenancySides.Both, used here and on each permission below, makes them available on
        // the host side and the tenant side alike.
        var myGroup = context.AddGroup(ComponentManagementPermissions.GroupName, L("Permission:ComponentManagement"), MultiTenancySides.Both);

        var componentInfoPermission = myGroup.AddPermission(ComponentManagementPermissions.ComponentInfo.Default, L("Permission:ComponentInfo"), multiTenancySide: MultiTenancySides.Both);
        // Children use generic localization keys such as Permission:Create, so both parent
        // permissions share these labels.
        componentInfoPermission.AddChild(ComponentManagementPermissions.ComponentInfo.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        componentInfoPermission.AddChild(ComponentManagementPermissions.ComponentInfo.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        componentInfoPermission.AddChild(ComponentManagementPermissions.ComponentInfo.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);


        var componentPedestalComponenCurrentPermission = myGroup.AddPermission(ComponentManagementPermissions.ComponentPedestalComponenCurrent.Default, L("Permission:ComponentPedestalComponenCurrent"), multiTenancySide: MultiTenancySides.Both);
        componentPedestalComponenCurrentPermission.AddChild(ComponentManagementPermissions.ComponentPedestalComponenCurrent.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both);
        componentPedestalComponenCurrentPermission.AddChild(ComponentManagementPermissions.ComponentPedestalComponenCurrent.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both);
        componentPedestalComponenCurrentPermission.AddChild(ComponentManagementPermissions.ComponentPedestalComponenCurrent.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both);



    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<ComponentManagementResource>(name);
    }
}
