using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using System.Reflection;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Properties;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The dynamic SAMI module representing a tool.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// ITool guarantees mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "ToolBrandomatDescription")]
    public class ToolBrandomat : DynamicModule, ITool
    {
        /// <summary>
        /// The constructor is internal, so instances are created inside this assembly and not by
        /// callers elsewhere. The parameterless form is kept for the dynamic module mechanism.
        /// </summary>
        internal ToolBrandomat()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            // Changing this string without changing the attribute argument above breaks the match
            // between TypeName and the module type name in the attribute.
            get { return "ToolBrandomatDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            // This indexes [0] of the attribute array, so the class must keep its
            // DriverModelObjectAttribute. Without it the array is empty and the getter throws
            // IndexOutOfRangeException.
            get
            {
                // mandatory for dynamic modules
                return typeof(ToolBrandomat).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Liquid volume of tool [μl, nl]
        /// </summary>
        public Quantity Volume
        {
            // Every getter here follows one rule: if the store yields no value for the key, the
            // result is null, never a default or zero. Callers must check for null before using
            // the value.
            get
            {
                Quantity v;
                // The key string must match the stored property name exactly. A renamed key does
                // not fail to compile; the getter just returns null.
                if (base.TryGetValue("Volume", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Needle Length of tool [mm, um]
        /// </summary>
        public Quantity Length
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("Length", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Contains the absolute path to the equipment dialog plugin.
        /// </summary>
        public string Type
        {
            get
            {
                string v;
                if (base.TryGetValue("Type", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// The gantry at which the tool is installed is located (Gantry1, Gantry2)
        /// </summary>
        public string Location
        {
            get
            {
                string v;
                if (base.TryGetValue("Location", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// The calibration vectors are held separately for the left and right head. Either one can
        /// be null on its own when only one head has a stored value.
        /// </summary>
        public EuclideanVector CalibrationLeftHead
        {
            get
            {
                EuclideanVector v;
                if (base.TryGetValue("CalibrationLeftHead", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public EuclideanVector CalibrationRightHead
        {
            get
            {
                EuclideanVector v;
                if (base.TryGetValue("CalibrationRightHead", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// The property is nullable, so a missing id is null, distinct from a stored id of 0.
        /// </summary>
        public int? ReferencePointIdLeftHead
        {
            get
            {
                int v;
                if (base.TryGetValue("ReferencePointIdLeftHead", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public int? ReferencePointIdRightHead
        {
            get
            {
                int v;
                if (base.TryGetValue("ReferencePointIdRightHead", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Contains the displayed numbering and the actual position in the instrument the tool is installed in (Gantry1.Mip.Head5 = MIP5 H5)
        /// </summary>
        public string DisplayLocation
        {
            get
            {
                string v;
                if (base.TryGetValue("DisplayLocation", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public Quantity MountingPlateThickness
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("MountingPlateThickness", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Id of a tool map
        /// </summary>
        public int? ToolMapId
        {
            get
            {
                int v;
                if (base.TryGetValue("ToolMapId", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// amount of time the tool has been installed in an instrument
        /// </summary>
        public int? CouplingCount
        {
            get
            {
                int v;
                if (base.TryGetValue("CouplingCount", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// reserved device park slot
        /// </summary>
        public string ReservedParkSlot
        {
            get
            {
                string v;
                if (base.TryGetValue("ReservedParkSlot", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public Quantity InstrumentLength
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("InstrumentLength", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// A null here means the setting is absent. It is not the same as false, so callers should
        /// not treat null as false.
        /// </summary>
        public bool? SupportsPlungerCalibration
        {
            get
            {
                bool v;
                if (base.TryGetValue("SupportsPlungerCalibration", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public bool? HasPlunger
        {
            get
            {
                bool v;
                if (base.TryGetValue("HasPlunger", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing a definition of tip hole offset.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "BrandomatToolTipTypeDescription")]
    public class BrandomatToolTipType : DynamicModule
    {
        internal BrandomatToolTipType()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "BrandomatToolTipTypeDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(BrandomatToolTipType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Id is null when unset, so code that matches tip types by Id must handle null.
        /// </summary>
        public int? Id
        {
            get
            {
                int v;
                if (base.TryGetValue("Id", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Difference between Tip location/movement and adressed plate location/movement
        /// </summary>
        public EuclideanVector Offset
        {
            get
            {
                EuclideanVector v;
                if (base.TryGetValue("Offset", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing the gantry to which the change station is attached.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// IParkStation guarantees mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "ChangeStationGantryDescription")]
    public class ChangeStationGantry : DynamicModule, IParkStation
    {
        /// <summary>
        /// This class adds no properties of its own. Everything it exposes comes from DynamicModule
        /// and the IParkStation contract.
        /// </summary>
        internal ChangeStationGantry()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "ChangeStationGantryDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(ChangeStationGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing the status and configuration of the device as well as the StripApi interface to control the device.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "LightStripDescription")]
    public class LightStrip : DynamicModule
    {
        internal LightStrip()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "LightStripDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(LightStrip).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Bitfield value for device errors.
        /// </summary>
        public int? DeviceError
        {
            // DeviceError is a bitfield, so several errors can be set at once. Test bits with a
            // mask rather than comparing for equality with a single value.
            get
            {
                int v;
                if (base.TryGetValue("DeviceError", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// String name of any device error set in DeviceError
        /// </summary>
        public string DeviceErrorName
        {
            get
            {
                string v;
                if (base.TryGetValue("DeviceErrorName", out v))
                {
                    return v;
                }
                return null;
            }
        }

		/// <summary>
		/// The numeric values are what DeviceState stores, so they must not be renumbered.
		/// DeviceState_Enum maps the stored integer onto these members.
		/// </summary>
		public enum DeviceStateOptions
		{
            Startup = 0,
            Disabled = 1,
            Enabled = 2,
            Error = 3,
		}

		/// <summary>
		/// DeviceState enum version of LightStrip.  
		/// </summary>
		public DeviceStateOptions DeviceState_Enum
		{
			// DeviceState is turned into a string and parsed. When DeviceState is null, not yet
			// read from the device, this is Startup. An integer with no member, for example 7,
			// parses without error to an undefined value (DeviceStateOptions)7.
			get { return this.DeviceState.HasValue ? (LightStrip.DeviceStateOptions)Enum.Parse(typeof(LightStrip.DeviceStateOptions), this.DeviceState.ToString()) : LightStrip.DeviceStateOptions.Startup; }
		}

        /// <summary>
        /// The initial state of the device when DaServer starts up.  Used to set device's startup behavior.
        /// </summary>
        public int? DeviceState
        {
            get
            {
                int v;
                if (base.TryGetValue("DeviceState", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public int? DeviceWriteMapId
        {
            get
            {
                int v;
                if (base.TryGetValue("DeviceWriteMapId", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Brightness of the LED light strip
        /// </summary>
        public Quantity Brightness
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("Brightness", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// First color configuration
        /// </summary>
        public string FirstColor
        {
            get
            {
                string v;
                if (base.TryGetValue("FirstColor", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Second color configuration
        /// </summary>
        public string SecondColor
        {
            get
            {
                string v;
                if (base.TryGetValue("SecondColor", out v))
                {
                    return v;
                }
                return null;
            }
        }

		/// <summary>
		/// The values mirror the integer stored under OperatingMode, and only those integers give a
		/// named member. Renumbering breaks existing stored settings.
		/// </summary>
		public enum OperatingModeOptions
		{
            Off = 0,
            FirstColor = 1,
            SecondColor = 2,
            Toggle = 3,
		}

		/// <summary>
		/// OperatingMode enum version of LightStrip.  Operating Mode
		/// </summary>
		public OperatingModeOptions OperatingMode_Enum
		{
			// The null and undefined-number cases are as for DeviceState_Enum. An unset
			// OperatingMode throws; an integer such as 9 returns an unnamed value.
			get { return (LightStrip.OperatingModeOptions)Enum.Parse(typeof(LightStrip.OperatingModeOptions), this.OperatingMode.ToString()); }
		}

        /// <summary>
        /// Operating Mode
        /// </summary>
        public int? OperatingMode
        {
            get
            {
                int v;
                if (base.TryGetValue("OperatingMode", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Toggle interval of the light in seconds
        /// </summary>
        public Quantity ToggleInterval
        {
            // The value is a Quantity, so read its unit from the Quantity itself rather than
            // assuming seconds.
            get
            {
                Quantity v;
                if (base.TryGetValue("ToggleInterval", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }
}
