/*
 * Boots the application contracts module and, if a command-line argument is given, stores it as
 * the value of the module's enable feature. It then prints each feature of each defined group with
 * its localized display name and default value. Last, it prints each permission in the module's
 * group, children included, marked enabled or disabled by the permission state checker manager.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
using Zalvotia.Ics.ComponentManagement;
using Zalvotia.Ics.ComponentManagement.Features;
using Zalvotia.Ics.ComponentManagement.Permissions;

using var application = await AbpApplicationFactory.CreateAsync<ComponentManagementApplicationContractsModule>();
await application.InitializeAsync();
var services = application.ServiceProvider;

if (args.Length > 0)
{
    // Any string is stored as given; the checker's IsEnabledAsync counts only a value that
    // bool.TryParse reads as true, such as "true" or "True", and treats anything else, including
    // "yes", as off.
    services.GetRequiredService<FeatureChecker>().Set(ComponentManagementFeatures.EnableModule, args[0]);
}

var localizerFactory = services.GetRequiredService<IStringLocalizerFactory>();
foreach (var group in services.GetRequiredService<FeatureDefinitionManager>().GetGroups())
{
    foreach (var feature in group.Features)
    {
        Console.WriteLine($"Feature {feature.Name} \"{feature.DisplayName.Localize(localizerFactory)}\", default {feature.DefaultValue}");
    }
}

var stateCheckerManager = services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();
var permissionGroup = services.GetRequiredService<PermissionDefinitionManager>().GetGroup(ComponentManagementPermissions.GroupName);
foreach (var permission in permissionGroup.GetPermissionsWithChildren())
{
    // The value stored above is already in place when this runs, so it decides the printed state
    // for each permission.
    var state = await stateCheckerManager.IsEnabledAsync(permission) ? "enabled" : "disabled";
    Console.WriteLine($"Permission {permission.Name} \"{permission.DisplayName.Localize(localizerFactory)}\": {state}");
}

await application.ShutdownAsync();
