// Stand-in for Volo.Abp.Ddd.Application.Contracts: the module and the DTO base types.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto
    {
    }

    public class FullAuditedEntityDto<TKey> : EntityDto
    {
        public TKey Id { get; set; }
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// Starts at 0 here, unlike ABP, which defaults it to 10.
        /// </summary>
        public int MaxResultCount { get; set; }
        public string Sorting { get; set; }
    }
}
