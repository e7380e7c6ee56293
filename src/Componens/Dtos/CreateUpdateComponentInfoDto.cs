/*
 * Input for both creating and updating a component. Unlike ComponentInfoDto, it has no Id, no
 * audit fields and no yard, pedestal or storage names, only their Ids.
 */
using Zalvotia.Ics.ComponentManagement.Enums;
using System;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    [Serializable]
    public class CreateUpdateComponentInfoDto
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public Guid? YardId { get; set; }
        public Guid? PedestalId { get; set; }
        public Guid? StorageId { get; set; }
        public ComponentInfoState State { get; set; }
    }
}
