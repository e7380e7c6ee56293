/*
 * ABP module for this service's contracts. Its DependsOn attributes make ABP load the shared
 * domain module, the DDD contracts, authorization and the prefabrication yard contracts module
 * before it.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ComponentManagement
{
    [DependsOn(
        typeof(ComponentManagementDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
        )]
    [DependsOn(typeof(Zalvotia.Ics.PrefabricationYard.PrefabricationYardApplicationContractsModule))]
    public class ComponentManagementApplicationContractsModule : AbpModule
    {

    }
}
