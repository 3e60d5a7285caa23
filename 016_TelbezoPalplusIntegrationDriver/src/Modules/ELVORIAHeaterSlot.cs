/*
 * Gives a heater slot its placement as typed getters: an offset vector from its parent and its X
 * and Y extents. Each is read by key from the DynamicModule base and is null when not found.
 */
using System.Linq;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;

using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIAHeaterSlotDescription")]
    public class ELVORIAHeaterSlot : DynamicModule, ITraySlot
    {
        internal ELVORIAHeaterSlot()
        {
        }

        public static string TypeName { get { return "ELVORIAHeaterSlotDescription"; } }

        static DriverModelObjectAttribute Metadata { get { return typeof(ELVORIAHeaterSlot).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        /// <summary>
        /// Returned as is; nothing here adds the offset to a parent position or checks the extents
        /// against it.
        /// </summary>
        public EuclideanVector OffsetFromParent { get { EuclideanVector value_; if (TryGetValue("OffsetFromParent", out value_)) return value_; else return null; } }

        public Quantity ExtensionX { get { Quantity value_; if (TryGetValue("ExtensionX", out value_)) return value_; else return null; } }

        public Quantity ExtensionY { get { Quantity value_; if (TryGetValue("ExtensionY", out value_)) return value_; else return null; } }

    }
}
