/*
 * Exposes a tray holder module's stored slot count and the configuration text of two slots as
 * read-only properties, each of which returns null when its entry is absent.
 */
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description name in this attribute matches the TypeName text below, and the two must be
    /// kept equal.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "DRANONOTrayHolderGBDescription")]
    public class DRANONOTrayHolderGB : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability, TrayContainer
    {
        internal DRANONOTrayHolderGB() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "DRANONOTrayHolderGBDescription"; } }

        /// <summary>
        /// Reads the class's own attribute by reflection on every access, without searching base
        /// classes. The [0] index throws if the attribute is removed.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(DRANONOTrayHolderGB).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Number of objects to spawn
        /// </summary>
        public int? SlotCount
        {
            get
            {
                int value;
                // Returns null rather than 0 when TryGetValue finds no SlotCount entry, so callers
                // can tell an absent count from a count of zero.
                if (TryGetValue("SlotCount", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// Slot1Config and Slot2Config are separate lookups, so either can be null while the other
		/// holds text.
		/// </summary>
		public string Slot1Config
		{
			get
			{
				string value;
				if (TryGetValue("Slot1Config", out value))
				{
				    return value;
				}

				return null;
			}
		}

		public string Slot2Config
		{
			get
			{
				string value;
				if (TryGetValue("Slot2Config", out value))
				{
				    return value;
				}

				return null;
			}
		}
	}

}
