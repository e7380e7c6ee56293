/*
 * Input for creating a pedestal-component record. The DisplayName attributes give each field a
 * label key, such as ComponentPedestalComponenCurrentPedestalId, in place of the raw property
 * name.
 */
using System;
using System.ComponentModel;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    [Serializable]
    public class CreateComponentPedestalComponenCurrentDto
    {
        [DisplayName("ComponentPedestalComponenCurrentPedestalId")]
        public Guid PedestalId { get; set; }
        [DisplayName("ComponentPedestalComponenCurrentComponentId")]
        public Guid? ComponentId { get; set; }
        [DisplayName("ComponentPedestalComponenCurrentRecordTime")]
        public DateTime RecordTime { get; set; }
    }
}
