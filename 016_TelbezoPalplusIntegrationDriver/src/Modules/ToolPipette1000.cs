/*
 * Exposes the stored settings of one 1000 uL pipette tool module as typed, read-only properties.
 * Each property asks the DynamicModule base for the value under a fixed string key. When
 * TryGetValue reports failure it returns null, or a null nullable, so callers must treat every
 * setting as optional. Three integer codes also get an _Enum companion that turns the raw number
 * into a nested enum by parsing its text. Nothing is cached, so every read goes back to the base
 * lookup.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Registers this class as the driver module for the "ToolPipette1000Description"
    /// type. TypeName below must carry the same string.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ToolPipette1000Description")]
    public class ToolPipette1000 : DynamicModule,IToolPipette
    {
        /// <summary>
        /// Internal, so code outside this assembly cannot construct the module directly; it takes
        /// no arguments and sets no state.
        /// </summary>
        internal ToolPipette1000() {}

        /// <summary>
        /// Keep this equal to the string in the DriverModelObject attribute; the two are written
        /// separately and nothing here checks that they match.
        /// </summary>
        public static string TypeName => "ToolPipette1000Description";
        /// <summary>
        /// Reads this class's own DriverModelObjectAttribute by reflection, with inherit false, and
        /// takes the first result. The [0] index relies on the attribute above the class, and every
        /// read repeats the reflection call.
        /// </summary>
        static DriverModelObjectAttribute Metadata => (typeof(ToolPipette1000).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
        /// <summary>
        /// Pattern for all settings below: the key string equals the property name, and a failed
        /// lookup yields null rather than whatever the out variable holds.
        /// </summary>
        public Quantity Volume => TryGetValue("Volume", out Quantity value) ? value : null;

        public Quantity Length => TryGetValue("Length", out Quantity value) ? value : null;

        public string Type => TryGetValue("Type", out string value) ? value : null;

        public string Location => TryGetValue("Location", out string value) ? value : null;

        public EuclideanVector CalibrationLeftHead => TryGetValue("CalibrationLeftHead", out EuclideanVector value) ? value : null;

        public EuclideanVector CalibrationRightHead => TryGetValue("CalibrationRightHead", out EuclideanVector value) ? value : null;

        /// <summary>
        /// The out variable is a plain int, so the failure branch casts null to int? and a missing
        /// id reads as null, not as 0.
        /// </summary>
        public int? ReferencePointIdLeftHead => TryGetValue("ReferencePointIdLeftHead", out int value) ? value : (int?)null;

        public int? ReferencePointIdRightHead => TryGetValue("ReferencePointIdRightHead", out int value) ? value : (int?)null;

        public string DisplayLocation => TryGetValue("DisplayLocation", out string value) ? value : null;

        public Quantity MountingPlateThickness => TryGetValue("MountingPlateThickness", out Quantity value) ? value : null;

        public int? ToolMapId => TryGetValue("ToolMapId", out int value) ? value : (int?)null;

        public int? CouplingCount => TryGetValue("CouplingCount", out int value) ? value : (int?)null;

        public string ReservedParkSlot => TryGetValue("ReservedParkSlot", out string value) ? value : null;

        public Quantity InstrumentLength => TryGetValue("InstrumentLength", out Quantity value) ? value : null;

        public Quantity TipAdapterLength => TryGetValue("TipAdapterLength", out Quantity value) ? value : null;

        public Quantity ScaleLength => TryGetValue("ScaleLength", out Quantity value) ? value : null;

        public Quantity BacklashCompensationVolume => TryGetValue("BacklashCompensationVolume", out Quantity value) ? value : null;

        public Quantity PlungerZeroPosition => TryGetValue("PlungerZeroPosition", out Quantity value) ? value : null;

        public bool? SupportsPlungerCalibration => TryGetValue("SupportsPlungerCalibration", out bool value) ? value : (bool?)null;

        public bool? HasPlunger => TryGetValue("HasPlunger", out bool value) ? value : (bool?)null;

        public bool? UseSafeApproach => TryGetValue("UseSafeApproach", out bool value) ? value : (bool?)null;
        /// <summary>
        /// Formats the raw number as text and parses it by name or number, so a stored 1006 becomes
        /// "1006" and then Magn2mL. Assumes NeedleGuideType has a value; a number with no member,
        /// say 5, still parses and gives an unnamed enum value.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideType_Enum => (NeedleGuideTypeOptions)Enum.Parse(typeof(NeedleGuideTypeOptions), NeedleGuideType.ToString());
        public int? NeedleGuideType => TryGetValue("NeedleGuideType", out int value) ? value : (int?)null;

        /// <summary>
        /// Members mirror the raw codes NeedleGuideType can hold; the numbers are not contiguous
        /// (0, 9, 1006, 1007), so compare by member, never by order.
        /// </summary>
        public enum NeedleGuideTypeOptions {
            NotSpecified = 0, // Not specified
            Magn2mL = 1006, // 2 mL Magn magnet
            Magn10or20mL = 1007, // 10/20mL Magn magnet
            Pipette1000uL = 9, // Pipette 1000uL
        }
        public NeedleGuideTypeFacadeOptions NeedleGuideTypeFacade_Enum => (NeedleGuideTypeFacadeOptions)Enum.Parse(typeof(NeedleGuideTypeFacadeOptions), NeedleGuideTypeFacade.ToString());
        public int? NeedleGuideTypeFacade => TryGetValue("NeedleGuideTypeFacade", out int value) ? value : (int?)null;

        /// <summary>
        /// Same codes as NeedleGuideTypeOptions without Pipette1000uL, so a stored 9 parses here to
        /// an unnamed value rather than a member.
        /// </summary>
        public enum NeedleGuideTypeFacadeOptions {
            NotSpecified = 0, // Not specified
            Magn2mL = 1006, // 2 mL Magn magnet
            Magn10or20mL = 1007, // 10/20mL Magn magnet
            }
        public TipAdapterTypeOptions TipAdapterType_Enum => (TipAdapterTypeOptions)Enum.Parse(typeof(TipAdapterTypeOptions), TipAdapterType.ToString());
        public int? TipAdapterType => TryGetValue("TipAdapterType", out int value) ? value : (int?)null;

        /// <summary>
        /// Only one member, so any TipAdapterType other than 9 parses to an unnamed value.
        /// </summary>
        public enum TipAdapterTypeOptions {
            Pipette1000uL = 9, // Pipette 1000uL
        }
    }
}
