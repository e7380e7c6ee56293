/*
 * String names for the module, one capitalised and one in camel case.
 */
namespace Zalvotia.Ics.ComponentManagement
{
    public class ComponentManagementRemoteServiceConsts
    {
        public const string RemoteServiceName = "ComponentManagement";

        public const string ModuleName = "componentManagement";
    }
}
