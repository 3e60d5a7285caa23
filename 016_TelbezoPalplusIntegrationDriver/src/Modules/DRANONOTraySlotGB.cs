using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// A slot inside a tray holder; its position is only meaningful relative to that holder.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "DRANONOTraySlotGBDescription")]
    public class DRANONOTraySlotGB : DynamicModule, ITraySlot, IModule, IModuleReference, ICapability
    {
        internal DRANONOTraySlotGB() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "DRANONOTraySlotGBDescription"; } }

        private static DriverModelObjectAttribute Metadata
        {
            // Index 0 depends on the DriverModelObject attribute staying on this class.
            get { return typeof(DRANONOTraySlotGB).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Position of Slot in relation to parent object (only TrayHolder object) [mm]
        /// </summary>
		public EuclideanVector OffsetFromParent
		{
			get
			{
				EuclideanVector value;
				// Null when unset; a missing offset is not the same as a zero vector.
				if (TryGetValue("OffsetFromParent", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// X length extension for special tray racks (e.g. 12x3) [mm]
        /// </summary>
		public Quantity ExtensionX
		{
			get
			{
				Quantity value;
				// Null for ordinary slots where no extension is configured.
				if (TryGetValue("ExtensionX", out value))
				{
				    return value;
				}

				return null;
			}
		}

	    /// <summary>
        /// Y length extension for special tray racks (e.g. 12x3) [mm]
        /// </summary>
		public Quantity ExtensionY
		{
			get
			{
				Quantity value;
				if (TryGetValue("ExtensionY", out value))
				{
				    return value;
				}

				return null;
			}
		}
	}

}
