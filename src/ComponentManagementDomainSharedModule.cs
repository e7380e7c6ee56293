/*
 * Declares an ABP module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ComponentManagement
{
    public class ComponentManagementDomainSharedModule : AbpModule
    {

    }
}
