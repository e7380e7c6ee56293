// Stand-in for Volo.Abp.Features: the feature definition types and the feature checker contract.
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString displayName);
}

public class FeatureGroupDefinition
{
    public string Name { get; set; }
    public LocalizableString DisplayName { get; set; }
    public List<FeatureDefinition> Features { get; } = new();

    public FeatureDefinition AddFeature(string name, string defaultValue, LocalizableString displayName, LocalizableString description, ToggleStringValueType valueType, bool isVisibleToClients)
    {
        // A null value type or display name stays null here; ABP falls back to a toggle value type
        // and a fixed string of the feature name.
        var feature = new FeatureDefinition
        {
            Name = name,
            DefaultValue = defaultValue,
            DisplayName = displayName,
            Description = description,
            ValueType = valueType,
            IsVisibleToClients = isVisibleToClients
        };
        Features.Add(feature);
        return feature;
    }
}

public class FeatureDefinition
{
    public string Name { get; set; }
    public string DefaultValue { get; set; }
    public LocalizableString DisplayName { get; set; }
    public LocalizableString Description { get; set; }
    public ToggleStringValueType ValueType { get; set; }
    public bool IsVisibleToClients { get; set; }
}

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}
