/*
 * Permission state checker that reports a permission as enabled only while the feature named at
 * construction is enabled.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.ComponentManagement.Permissions;

public class ComponentManagementEnableSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
{
    private readonly string _featureName;
    public ComponentManagementEnableSimpleStateChecker(string featureName)
    {
        _featureName = featureName;
    }
    /// <summary>
    /// Resolves IFeatureChecker from the context's service provider on each call rather than
    /// holding it. The checker is created with new, so it gets no constructor injection.
    /// </summary>
    public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
    {
        return await context
            .ServiceProvider
            .GetRequiredService<IFeatureChecker>()
            .IsEnabledAsync(_featureName)
            .ConfigureAwait(false);
    }
}
