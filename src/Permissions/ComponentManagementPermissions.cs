/*
 * Permission name constants, built by concatenation so each child name extends its parent. For
 * example, ComponentInfo.Create is "ComponentManagement.ComponentInfo.Create".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.ComponentManagement.Permissions;

public class ComponentManagementPermissions
{
    public const string GroupName = "ComponentManagement";

    /// <summary>
    /// Reflects over public constants, including those in the nested classes, so the result holds
    /// GroupName plus the eight permission names.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(ComponentManagementPermissions));
    }


    public class ComponentInfo
    {
        public const string Default = GroupName + ".ComponentInfo";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public class ComponentPedestalComponenCurrent
    {
        public const string Default = GroupName + ".ComponentPedestalComponenCurrent";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
