using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using System;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Tool park station that reports device state and error values and the memory map ids to
    /// write.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ParkStation2SlotsGantryDescription")]
    public class ParkStation2SlotsGantry : DynamicModule, IParkStation, IModule, IModuleReference, ICapability
    {
        internal ParkStation2SlotsGantry() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "ParkStation2SlotsGantryDescription"; } }

        private static DriverModelObjectAttribute Metadata
        {
            // Index 0 depends on the DriverModelObject attribute staying on this class.
            get { return typeof(ParkStation2SlotsGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

	    /// <summary>
        /// Error Code
        /// </summary>
        public int? DeviceError
        {
            get
            {
                int value;
                // Null when no error code is stored; a present 0 is a distinct value.
                if (TryGetValue("DeviceError", out value))
                {
                    return value;
                }
                return null;
            }
        }


        /// <summary>
        /// Error Name
        /// </summary>
		public string DeviceErrorName
		{
			get
			{
				string value;
				if (TryGetValue("DeviceErrorName", out value))
				{
				    return value;
				}

				return null;
			}
		}

		/// <summary>
		/// Parsed by number, so these values must stay aligned with the stored DeviceState
		/// integers.
		/// </summary>
		public enum DeviceStateOptions
		{
	        Startup = 0,
	        Disabled = 1,
	        Enabled = 2,
	        Error = 3
		}

		public DeviceStateOptions DeviceState_Enum
		{
			get
			{
				// Startup when DeviceState is absent, not yet read from the device; numbers
				// outside 0 to 3 give an unnamed enum value instead of throwing.
				return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
			}
		}

		public int? DeviceState
		{
			get
			{
				int value;
				if (TryGetValue("DeviceState", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// the map to write into instrument memory
        /// </summary>
		public int? DeviceWriteMapId
		{
			get
			{
				int value;
				if (TryGetValue("DeviceWriteMapId", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// Acknowledge that Tool memory is fully functional
        /// </summary>
		public bool? ToolEepromAccess
		{
			get
			{
				bool value;
				// Null means unknown, not a failed acknowledgement.
				if (TryGetValue("ToolEepromAccess", out value))
				{
				    return value;
				}
				return null;
			}
		}

	    /// <summary>
        /// the map to write into the tool memory
        /// </summary>
		public int? ToolWriteMapId
		{
			get
			{
				int value;
				if (TryGetValue("ToolWriteMapId", out value))
				{
				    return value;
				}
				return null;
			}
		}
	}

}
