/*
 * Registers the module's feature group and one toggle feature with ABP. Their display text is
 * resolved from ComponentManagementResource.
 */
using Zalvotia.Ics.ComponentManagement.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.ComponentManagement.Features;

public class ComponentManagementFeatureDefinitionProvider : FeatureDefinitionProvider
{
    public override void Define(IFeatureDefinitionContext context)
    {
        var myGroup = context.AddGroup(ComponentManagementFeatures.GroupName, L("ComponentManagement"));
        // EnableModule defaults to false.ToString(), i.e. "False", so the module starts switched
        // off. ToggleStringValueType makes it an on/off value, and the final true makes it visible
        // to clients.
        myGroup.AddFeature(ComponentManagementFeatures.EnableModule, false.ToString(), L("Feature:EnableModule"), L("Feature:EnableModuleDescription"), new ToggleStringValueType(), true);
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<ComponentManagementResource>(name);
    }
}
