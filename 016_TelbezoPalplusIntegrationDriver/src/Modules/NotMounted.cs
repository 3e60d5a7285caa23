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
    /// The dynamic SAMI module representing the Nozzle syringe.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// IToolDilutor, IToolNeedle, ITool, IClipHolder guarantee mandatory properties.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "ToolDilutorUVSensor_80Description")]
    public class ToolDilutorUVSensor_80 : DynamicModule, IToolDilutor, IToolNeedle
    {
        /// <summary>
        /// The constructor is internal and kept parameterless for the dynamic module mechanism.
        /// </summary>
        internal ToolDilutorUVSensor_80()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            // This string must stay identical to the name given in the DriverModelObjectAttribute
            // on this class.
            get { return "ToolDilutorUVSensor_80Description"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            // The getter needs the attribute on this class to be present; otherwise [0] throws
            // IndexOutOfRangeException.
            get
            {
                // mandatory for dynamic modules
                return typeof(ToolDilutorUVSensor_80).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Liquid volume of tool [μl, nl]
        /// </summary>
        public Quantity Volume
        {
            // As with the other getters, a missing key gives null. Volume, TransferTubeVolume and
            // NeedleLength are separate keys and are never derived from each other.
            get
            {
                Quantity v;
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
        /// Liquid volume in the tranfer tube
        /// </summary>
        public Quantity TransferTubeVolume
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("TransferTubeVolume", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Length of the attached needle
        /// </summary>
        public Quantity NeedleLength
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("NeedleLength", out v))
                {
                    return v;
                }
                return null;
            }
        }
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
        /// <summary>
        /// The length of the gauge of a tool (or tools transfer tube) in millimeter.
        /// </summary>
        public string Gauge
        {
            // Gauge is read as a string, not a Quantity. No numeric parsing or unit conversion
            // happens here.
            get
            {
                string v;
                if (base.TryGetValue("Gauge", out v))
                {
                    return v;
                }
                return null;
            }
        }

		/// <summary>
		/// Members PS_6 to PS_10 only reserve the stored values 6 to 10 so that they parse to named
		/// members. The numbers are the stored form and must stay fixed.
		/// </summary>
		public enum PointStyleOptions
		{
            NotSpecified = 0,
            Conical = 1,
            Flat = 2,
            SidePort = 3,
            StepNeedle = 4,
            Bevel_20 = 5,
            PS_6 = 6,
            PS_7 = 7,
            PS_8 = 8,
            PS_9 = 9,
            PS_10 = 10,
		}

		/// <summary>
		/// PointStyle enum version of PointStyle.  PointStyle of the Tool, required for needle handling.
		/// </summary>
		public PointStyleOptions PointStyle_Enum
		{
			// When PointStyle is unset this throws ArgumentException, because the empty string
			// does not parse. A number above 10 returns an undefined enum value rather than
			// failing.
			get { return (ToolDilutorUVSensor_80.PointStyleOptions)Enum.Parse(typeof(ToolDilutorUVSensor_80.PointStyleOptions), this.PointStyle.ToString()); }
		}

        /// <summary>
        /// PointStyle of the Tool, required for needle handling.
        /// </summary>
        public int? PointStyle
        {
            get
            {
                int v;
                if (base.TryGetValue("PointStyle", out v))
                {
                    return v;
                }
                return null;
            }
        }

		/// <summary>
		/// The values are not contiguous: 5 to 9 and 13 and 14 have no member. Brandomat is 15
		/// although it is listed before MagnMw40mL, which is 12. Only the values matter for
		/// parsing, not the order of declaration.
		/// </summary>
		public enum NeedleGuideTypeOptions
		{
            NotSpecified = 0,
            Magn10or20mL = 1,
            Magn2mL = 2,
            FoilCutter = 3,
            NonMagn2mL = 4,
            Magn20mL_Cpl = 10,
            Magn40mL_Cpl = 11,
            Brandomat = 15,
            MagnMw40mL = 12,
		}

		/// <summary>
		/// NeedleGuideType enum version of NeedleGuideType.  Type of the needle guide which is recognized via EEPROM.
		/// </summary>
		public NeedleGuideTypeOptions NeedleGuideType_Enum
		{
			// A stored 13 parses to an unnamed value, so a switch over this result should have a
			// default branch. A null NeedleGuideType throws ArgumentException.
			get { return (ToolDilutorUVSensor_80.NeedleGuideTypeOptions)Enum.Parse(typeof(ToolDilutorUVSensor_80.NeedleGuideTypeOptions), this.NeedleGuideType.ToString()); }
		}

        /// <summary>
        /// Type of the needle guide which is recognized via EEPROM.
        /// </summary>
        public int? NeedleGuideType
        {
            get
            {
                int v;
                if (base.TryGetValue("NeedleGuideType", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// This returns a reference to another module, not the module itself. It is null when no
        /// reference is stored.
        /// </summary>
        public IModuleReference Dilutor
        {
            get
            {
                IModuleReference v;
                if (base.TryGetValue("Dilutor", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// The lower and upper boundaries are read independently. Nothing here checks that lower is
        /// at most upper, or that both are set.
        /// </summary>
        public Quantity XAxisLowerBoundary
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("XAxisLowerBoundary", out v))
                {
                    return v;
                }
                return null;
            }
        }
        public Quantity XAxisUpperBoundary
        {
            get
            {
                Quantity v;
                if (base.TryGetValue("XAxisUpperBoundary", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// requires calibration of plungers inside syringe.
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
        /// <summary>
        /// reference to Needle type
        /// </summary>
        public IModuleReference NeedleType
        {
            get
            {
                IModuleReference v;
                if (base.TryGetValue("NeedleType", out v))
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
    }

    /// <summary>
    /// The dynamic SAMI module representing the tray holder with three slots.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayHolder1x3GantryDescription")]
    public class TrayHolder1x3Gantry : DynamicModule, TrayContainer
    {
        /// <summary>
        /// The constructor is internal and kept parameterless for the dynamic module mechanism.
        /// </summary>
        internal TrayHolder1x3Gantry()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "TrayHolder1x3GantryDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(TrayHolder1x3Gantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Number of slots in the tray holder
        /// </summary>
        public int? SlotCount
        {
            // SlotCount is a separate stored value. It is not computed from the SlotNConfig
            // properties, so the two can disagree.
            get
            {
                int v;
                if (base.TryGetValue("SlotCount", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 1
        /// </summary>
        public string Slot1Config
        {
            // A slot without stored configuration returns null rather than an empty string.
            get
            {
                string v;
                if (base.TryGetValue("Slot1Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 2
        /// </summary>
        public string Slot2Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot2Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 3
        /// </summary>
        public string Slot3Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot3Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The dynamic SAMI module representing the tray holder with four slots.
    /// 
    /// DriverModelObjectAttribute is used to specify the module type attribute in XML/Json/ManageDeviceSet
    /// DynamicModule is the base class that manages the properties of a module.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayHolder1x4GantryDescription")]
    public class TrayHolder1x4Gantry : DynamicModule, TrayContainer
    {
        /// <summary>
        /// This is the same pattern as the three-slot holder, with a fourth slot key. The holders
        /// share no base class beyond DynamicModule and TrayContainer.
        /// </summary>
        internal TrayHolder1x4Gantry()
            : base()
        {
            // mandatory for dynamic modules
        }

        /// <summary>
        /// The unique, well-known type name of the module. This value must be identical to the DriverModelObjectAttribute Name parameter.
        /// </summary>
        public static string TypeName
        {
            get { return "TrayHolder1x4GantryDescription"; }
        }
        
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // mandatory for dynamic modules
                return typeof(TrayHolder1x4Gantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        /// <summary>
        /// Number of slots in the tray holder
        /// </summary>
        public int? SlotCount
        {
            get
            {
                int v;
                if (base.TryGetValue("SlotCount", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 1
        /// </summary>
        public string Slot1Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot1Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 2
        /// </summary>
        public string Slot2Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot2Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 3
        /// </summary>
        public string Slot3Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot3Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
        /// <summary>
        /// Configuration of slot 4
        /// </summary>
        public string Slot4Config
        {
            get
            {
                string v;
                if (base.TryGetValue("Slot4Config", out v))
                {
                    return v;
                }
                return null;
            }
        }
    }
}
