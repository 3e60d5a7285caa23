/*
 * Presents the stored settings of the 20 uL pipette tool as typed, read-only properties over the
 * DynamicModule base. Each getter calls TryGetValue with its own name as the key and returns null
 * when the lookup fails, so no setting is guaranteed. The set of keys matches the 200 uL tool,
 * including two module references and two settling times. Only the contents of the three nested
 * code enums differ. Each _Enum companion turns its integer code into an enum value by parsing the
 * code's text.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Registers this class as the driver module for "ToolPipette20FTLLDDescription". It
    /// also implements IToolFlipTube, so it gets the extra valve, extension and settling options.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ToolPipette20FTLLDDescription")]
    public class ToolPipette20FTLLD : DynamicModule,IToolPipette,IToolFlipTube
    {
        /// <summary>
        /// Internal constructor with no body, so the module is created only from within this
        /// assembly and starts with no settings of its own.
        /// </summary>
        internal ToolPipette20FTLLD() {}

        /// <summary>
        /// Duplicates the attribute string; if the type name changes, both places need the same
        /// edit.
        /// </summary>
        public static string TypeName => "ToolPipette20FTLLDDescription";
        /// <summary>
        /// Fetches the attribute through reflection on every read and indexes the first entry,
        /// which exists because of the attribute on this class.
        /// </summary>
        static DriverModelObjectAttribute Metadata => (typeof(ToolPipette20FTLLD).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
        /// <summary>
        /// Every getter follows this shape: look up by property name, and return the value only
        /// when TryGetValue succeeds.
        /// </summary>
        public Quantity Volume => TryGetValue("Volume", out Quantity value) ? value : null;

        public Quantity Length => TryGetValue("Length", out Quantity value) ? value : null;

        public string Type => TryGetValue("Type", out string value) ? value : null;

        public string Location => TryGetValue("Location", out string value) ? value : null;

        public EuclideanVector CalibrationLeftHead => TryGetValue("CalibrationLeftHead", out EuclideanVector value) ? value : null;

        public EuclideanVector CalibrationRightHead => TryGetValue("CalibrationRightHead", out EuclideanVector value) ? value : null;

        /// <summary>
        /// Cast to int? on failure keeps a missing id from reading as 0.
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
        /// Hands back the stored reference as is; no lookup of the referenced module happens in
        /// this class.
        /// </summary>
        public IModuleReference IOExtension => TryGetValue("IOExtension", out IModuleReference value) ? value : null;

        public IModuleReference GasValve => TryGetValue("GasValve", out IModuleReference value) ? value : null;

        /// <summary>
        /// Settling times come back as Quantity, with whatever unit was stored and without
        /// validation here.
        /// </summary>
        public Quantity SuctionSettlingTime => TryGetValue("SuctionSettlingTime", out Quantity value) ? value : null;

        public Quantity BlowingSettlingTime => TryGetValue("BlowingSettlingTime", out Quantity value) ? value : null;
        /// <summary>
        /// Stored 18 becomes "18" and parses to FlipTube, the same code the facade list uses. A
        /// stored 20 has no member here and gives an unnamed value. Requires NeedleGuideType to
        /// hold a value.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideType_Enum => (NeedleGuideTypeOptions)Enum.Parse(typeof(NeedleGuideTypeOptions), NeedleGuideType.ToString());
        public int? NeedleGuideType => TryGetValue("NeedleGuideType", out int value) ? value : (int?)null;

        /// <summary>
        /// Raw codes for this tool; 7 is the only pipette code, and 18 is shared with
        /// NeedleGuideTypeFacadeOptions.
        /// </summary>
        public enum NeedleGuideTypeOptions {
            NotSpecified = 0, // Not specified
            Pipette20uL = 7, // Pipette 20uL
            FlipTube = 18, // Flip tube
            SuctionCup = 21, // Suction cup
        }
        /// <summary>
        /// Same conversion as NeedleGuideType_Enum, applied to the facade code; a stored 0 parses
        /// to NotSpecified.
        /// </summary>
        public NeedleGuideTypeFacadeOptions NeedleGuideTypeFacade_Enum => (NeedleGuideTypeFacadeOptions)Enum.Parse(typeof(NeedleGuideTypeFacadeOptions), NeedleGuideTypeFacade.ToString());
        public int? NeedleGuideTypeFacade => TryGetValue("NeedleGuideTypeFacade", out int value) ? value : (int?)null;

        public enum NeedleGuideTypeFacadeOptions {
            NotSpecified = 0, // Not specified
            FlipTube = 18, // Flip tube
            }
        public TipAdapterTypeOptions TipAdapterType_Enum => (TipAdapterTypeOptions)Enum.Parse(typeof(TipAdapterTypeOptions), TipAdapterType.ToString());
        public int? TipAdapterType => TryGetValue("TipAdapterType", out int value) ? value : (int?)null;

        /// <summary>
        /// Only code 7 has a name; any other TipAdapterType parses to an unnamed value.
        /// </summary>
        public enum TipAdapterTypeOptions {
            Pipette20uL = 7, // Pipette 20uL
        }

    }
}
