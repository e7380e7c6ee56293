/*
 * Output shape for a pedestal-to-component record: a pedestal, a component Id that may be null,
 * and the time it was recorded.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    [Serializable]
    public class ComponentPedestalComponenCurrentDto : EntityDto
    {
        public Guid PedestalId { get; set; }
        public Guid? ComponentId { get; set; }
        public DateTime RecordTime { get; set; }
    }
}
