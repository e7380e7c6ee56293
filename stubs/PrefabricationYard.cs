// Stand-in for the sibling PrefabricationYard application contracts module, whose source is not here.
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.PrefabricationYard;

public class PrefabricationYardApplicationContractsModule : AbpModule
{
}
