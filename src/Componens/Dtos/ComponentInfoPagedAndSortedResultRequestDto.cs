/*
 * Paging and sorting request for component lists, extended with a free-text Filter string.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    public class ComponentInfoPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
    }
}
