/*
 * Key object whose single field is a pedestal Guid.
 */
using System;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    public class ComponentPedestalComponenCurrentKey
    {
        public Guid PedestalId { get; set; }
    }
}
