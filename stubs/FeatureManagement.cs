// Stand-in for the host's feature definition manager and feature management: the groups of every
// feature provider, and a checker that answers from the value the host set, else the default.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;

namespace Volo.Abp.Features;

public class FeatureDefinitionManager : IFeatureDefinitionContext, ISingletonDependency
{
    private readonly List<FeatureGroupDefinition> _groups = new();

    public FeatureDefinitionManager(IEnumerable<IFeatureDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    public IReadOnlyList<FeatureGroupDefinition> GetGroups()
    {
        return _groups;
    }

    public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName)
    {
        var group = new FeatureGroupDefinition { Name = name, DisplayName = displayName };
        _groups.Add(group);
        return group;
    }
}

public class FeatureChecker : IFeatureChecker, ISingletonDependency
{
    private readonly FeatureDefinitionManager _featureDefinitionManager;
    private readonly ConcurrentDictionary<string, string> _values = new();

    public FeatureChecker(FeatureDefinitionManager featureDefinitionManager)
    {
        _featureDefinitionManager = featureDefinitionManager;
    }

    /// <summary>
    /// ABP's feature checker has no setter like this; it reads its values from feature value
    /// providers.
    /// </summary>
    public void Set(string name, string value)
    {
        _values[name] = value;
    }

    public Task<bool> IsEnabledAsync(string name)
    {
        if (!_values.TryGetValue(name, out var value))
        {
            value = _featureDefinitionManager.GetGroups().SelectMany(group => group.Features).Single(feature => feature.Name == name).DefaultValue;
        }
        // A value that is not a boolean, such as "yes", gives false here; ABP's checker throws
        // instead.
        return Task.FromResult(bool.TryParse(value, out var isEnabled) && isEnabled);
    }
}
