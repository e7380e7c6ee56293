/*
 * Boots the component management contracts module once into a shared service provider and checks
 * what it registers. The tests cover the permission group and its tree, the feature that switches
 * every permission on or off, and the names returned by GetAll. They also cover JSON round trips
 * of the component DTOs and whether display-name keys resolve in the module resource. Every test
 * reads the same singletons, so a feature value set in one test stays set for any test that runs
 * after it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;
using Volo.Abp.Validation.StringValues;
using Xunit;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.ComponentManagement.Enums;
using Zalvotia.Ics.ComponentManagement.Features;
using Zalvotia.Ics.ComponentManagement.Localization;
using Zalvotia.Ics.ComponentManagement.Permissions;

namespace Zalvotia.Ics.ComponentManagement.Tests;

public class ComponentManagementTests
{
    /// <summary>
    /// Built once, when the class is first used, and shared by every test, so singletons such as
    /// the feature checker keep their state from test to test.
    /// </summary>
    private static readonly IServiceProvider Services = Boot();

    private static IServiceProvider Boot()
    {
        var application = AbpApplicationFactory.Create<ComponentManagementApplicationContractsModule>();
        application.Initialize();
        return application.ServiceProvider;
    }

    /// <summary>
    /// Looked up again on each access; because the manager is a singleton, each access returns the
    /// same group object.
    /// </summary>
    private static PermissionGroupDefinition PermissionGroup =>
        Services.GetRequiredService<PermissionDefinitionManager>().GetGroup(ComponentManagementPermissions.GroupName);

    /// <summary>
    /// ResourceNotFound is true when the resource has no entry for the key; the key is passed as
    /// the failure message, so a missing text is named in the test output.
    /// </summary>
    private static void AssertLocalized(LocalizableString text)
    {
        Assert.False(text.Localize(Services.GetRequiredService<IStringLocalizerFactory>()).ResourceNotFound, text.Name);
    }

    [Fact]
    public void Permission_group_holds_both_permissions_with_their_children_for_host_and_tenants()
    {
        var group = PermissionGroup;
        Assert.Equal(MultiTenancySides.Both, group.MultiTenancySide);
        // Assert.Equal compares sequences in order, so the two top-level permissions must be
        // defined in exactly this order.
        Assert.Equal(new[] { ComponentManagementPermissions.ComponentInfo.Default, ComponentManagementPermissions.ComponentPedestalComponenCurrent.Default }, group.Permissions.Select(permission => permission.Name));
        foreach (var permission in group.Permissions)
        {
            // Each parent has three children named by suffix in this order; a parent named X must
            // have X.Create, X.Update and X.Delete.
            Assert.Equal(new[] { ".Create", ".Update", ".Delete" }.Select(suffix => permission.Name + suffix), permission.Children.Select(child => child.Name));
        }
        var permissions = group.GetPermissionsWithChildren();
        // Two parents plus three children each gives 2 + 2 × 3 = 8 entries in the flattened list.
        Assert.Equal(8, permissions.Count);
        Assert.All(permissions, permission => Assert.Equal(MultiTenancySides.Both, permission.MultiTenancySide));
        // The group's own display name is appended, so it is checked along with all eight
        // permission names.
        Assert.All(permissions.Select(permission => permission.DisplayName).Append(group.DisplayName), AssertLocalized);
    }

    [Fact]
    public async Task Every_permission_is_enabled_only_while_EnableModule_is_true()
    {
        var stateCheckerManager = Services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();
        var featureChecker = Services.GetRequiredService<FeatureChecker>();
        async Task AssertAllEnabled(bool expected)
        {
            foreach (var permission in PermissionGroup.GetPermissionsWithChildren())
            {
                Assert.Equal(expected, await stateCheckerManager.IsEnabledAsync(permission));
            }
        }

        // Expects false while the checker holds no value, so the default "False" applies.
        await AssertAllEnabled(false);
        featureChecker.Set(ComponentManagementFeatures.EnableModule, "true");
        await AssertAllEnabled(true);
        // "yes" fails bool.TryParse in the checker and so reads as off, which turns every
        // permission off again.
        featureChecker.Set(ComponentManagementFeatures.EnableModule, "yes");
        await AssertAllEnabled(false);
    }

    [Fact]
    public void EnableModule_is_a_toggle_off_by_default_and_visible_to_clients()
    {
        // Assert.Single returns the only element and fails on zero or several, so this also proves
        // there is exactly one group, and below, exactly one feature.
        var group = Assert.Single(Services.GetRequiredService<FeatureDefinitionManager>().GetGroups());
        Assert.Equal(ComponentManagementFeatures.GroupName, group.Name);
        var feature = Assert.Single(group.Features);
        Assert.Equal(ComponentManagementFeatures.EnableModule, feature.Name);
        // Kept as the string "False", which the checker's bool.TryParse reads as false.
        Assert.Equal("False", feature.DefaultValue);
        Assert.IsType<ToggleStringValueType>(feature.ValueType);
        Assert.True(feature.IsVisibleToClients);
        Assert.All(new[] { group.DisplayName, feature.DisplayName, feature.Description }, AssertLocalized);
    }

    [Fact]
    public void GetAll_gives_every_permission_and_feature_name()
    {
        // GetAll is expected to include the group name, so it is prepended to the eight permission
        // names; both sides are sorted, so the order GetAll uses does not matter.
        var permissionNames = PermissionGroup.GetPermissionsWithChildren().Select(permission => permission.Name).Prepend(ComponentManagementPermissions.GroupName);
        Assert.Equal(permissionNames.Order(), ComponentManagementPermissions.GetAll().Order());
        // Only the right side is sorted, so the expected array has to be written in sorted order.
        Assert.Equal(new[] { ComponentManagementFeatures.GroupName, ComponentManagementFeatures.EnableModule }, ComponentManagementFeatures.GetAll().Order());
    }

    [Fact]
    public void Component_contracts_keep_their_values_through_json()
    {
        // Raw casts are used because the enum declares no members to name these states.
        AssertJsonRoundTrip(new ComponentInfoDto { Id = Guid.NewGuid(), Name = "Beam", YardId = Guid.NewGuid(), PedestalId = Guid.NewGuid(), StorageName = "S1", State = (ComponentInfoState)2 });
        AssertJsonRoundTrip(new CreateUpdateComponentInfoDto { Code = "B-1", StorageId = Guid.NewGuid(), State = (ComponentInfoState)1 });
        AssertJsonRoundTrip(new ComponentInfoPagedAndSortedResultRequestDto { Filter = "Beam", SkipCount = 20, MaxResultCount = 10, Sorting = "Name desc" });
    }

    private static void AssertJsonRoundTrip<T>(T value)
    {
        // Compares the JSON of the original with the JSON of its deserialized copy, so a property
        // that does not read back changes the second text, and the DTOs need no Equals of their
        // own.
        var json = JsonSerializer.Serialize(value);
        Assert.Equal(json, JsonSerializer.Serialize(JsonSerializer.Deserialize<T>(json)));
    }

    [Fact]
    public void Pedestal_display_name_keys_resolve_in_the_module_resource()
    {
        var localizer = Services.GetRequiredService<IStringLocalizerFactory>().Create(typeof(ComponentManagementResource));
        // Every public property of the two pedestal DTOs must carry a DisplayName attribute; if
        // one lacks it, GetCustomAttribute returns null and reading DisplayName throws.
        var keys = new[] { typeof(CreateComponentPedestalComponenCurrentDto), typeof(UpdateComponentPedestalComponenCurrentDto) }
            .SelectMany(type => type.GetProperties())
            .Select(property => property.GetCustomAttribute<DisplayNameAttribute>().DisplayName)
            .ToList();
        // Six keys across both DTOs, counted with repeats, so a key used in both types is checked
        // twice.
        Assert.Equal(6, keys.Count);
        Assert.All(keys, key => Assert.False(localizer[key].ResourceNotFound, key));
    }
}
