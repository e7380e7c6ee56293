/*
 * Feature name constants. EnableModule is built from GroupName, giving
 * "Ics.ComponentManagement.EnableModule".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.ComponentManagement.Features;

public class ComponentManagementFeatures
{
    public const string GroupName = "Ics.ComponentManagement";
    public const string EnableModule = GroupName + ".EnableModule";


    /// <summary>
    /// Collects every public constant here by reflection, so new constants are picked up without
    /// editing this method.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(ComponentManagementFeatures));
    }

}
