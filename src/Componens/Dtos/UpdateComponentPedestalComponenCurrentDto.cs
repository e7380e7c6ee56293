/*
 * Input for updating a pedestal-component record. It has the same fields and DisplayName label
 * keys as the create input, so both show the same label for each field.
 */
using System;
using System.ComponentModel;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    [Serializable]
    public class UpdateComponentPedestalComponenCurrentDto
    {
        [DisplayName("ComponentPedestalComponenCurrentPedestalId")]
        public Guid PedestalId { get; set; }
        [DisplayName("ComponentPedestalComponenCurrentComponentId")]
        public Guid? ComponentId { get; set; }
        [DisplayName("ComponentPedestalComponenCurrentRecordTime")]
        public DateTime RecordTime { get; set; }
    }
}
