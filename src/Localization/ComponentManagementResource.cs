namespace Zalvotia.Ics.ComponentManagement.Localization;

/// <summary>
/// Marks the module's texts, which live in ComponentManagementResource.resx beside this class.
/// </summary>
public class ComponentManagementResource
{
}
