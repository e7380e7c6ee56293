/*
 * Read model returned for a component. It carries the Guid key and audit fields from
 * FullAuditedEntityDto, plus the component's descriptive fields and its state.
 */
using Zalvotia.Ics.ComponentManagement.Enums;
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    [Serializable]
    public class ComponentInfoDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Each nullable yard, pedestal and storage Id is paired with a name field for display.
        /// </summary>
        public Guid? YardId { get; set; }
        public string YardName { get; set; }
        public Guid? PedestalId { get; set; }
        public string PedestalName { get; set; }
        public Guid? StorageId { get; set; }
        public string StorageName { get; set; }
        public ComponentInfoState State { get; set; }
    }
}
