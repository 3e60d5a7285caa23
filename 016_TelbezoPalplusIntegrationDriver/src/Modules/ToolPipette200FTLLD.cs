/*
 * Maps the stored settings of the 200 uL pipette tool onto typed, read-only properties. Every
 * property reads its value from the DynamicModule base through TryGetValue, under a key equal to
 * its own name, and turns a failed lookup into null. Besides the settings it shares with the 1000
 * uL tool, it adds two module references and two settling-time quantities. Three integer codes get
 * _Enum companions that format the number as text and parse it into a nested enum. Each companion
 * therefore depends on its raw value being present.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Registers this class as the driver module for "ToolPipette200FTLLDDescription".
    /// Like the 20 uL tool, it implements both IToolPipette and IToolFlipTube.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ToolPipette200FTLLDDescription")]
    public class ToolPipette200FTLLD : DynamicModule,IToolPipette,IToolFlipTube
    {
        /// <summary>
        /// Internal and parameterless, so only code in this assembly can create the module, and it
        /// does so without passing any settings.
        /// </summary>
        internal ToolPipette200FTLLD() {}

        /// <summary>
        /// Must stay identical to the attribute argument above; both carry the type name and are
        /// kept in step by hand.
        /// </summary>
        public static string TypeName => "ToolPipette200FTLLDDescription";
        /// <summary>
        /// Reflection lookup of the class's own attribute; the [0] index works only because the
        /// attribute is declared directly on this class.
        /// </summary>
        static DriverModelObjectAttribute Metadata => (typeof(ToolPipette200FTLLD).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);
        /// <summary>
        /// Key string and property name are the same for every setting; a missing key gives null,
        /// not a default Quantity.
        /// </summary>
        public Quantity Volume => TryGetValue("Volume", out Quantity value) ? value : null;

        public Quantity Length => TryGetValue("Length", out Quantity value) ? value : null;

        public string Type => TryGetValue("Type", out string value) ? value : null;

        public string Location => TryGetValue("Location", out string value) ? value : null;

        public EuclideanVector CalibrationLeftHead => TryGetValue("CalibrationLeftHead", out EuclideanVector value) ? value : null;

        public EuclideanVector CalibrationRightHead => TryGetValue("CalibrationRightHead", out EuclideanVector value) ? value : null;

        /// <summary>
        /// Nullable result so that an absent reference point is distinct from id 0.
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
        /// Returns only the reference held under this key; nothing here resolves it to a module or
        /// checks that the target exists.
        /// </summary>
        public IModuleReference IOExtension => TryGetValue("IOExtension", out IModuleReference value) ? value : null;

        public IModuleReference GasValve => TryGetValue("GasValve", out IModuleReference value) ? value : null;

        /// <summary>
        /// Settling times are Quantity values like the lengths above, and this class applies no
        /// unit or range check to them.
        /// </summary>
        public Quantity SuctionSettlingTime => TryGetValue("SuctionSettlingTime", out Quantity value) ? value : null;

        public Quantity BlowingSettlingTime => TryGetValue("BlowingSettlingTime", out Quantity value) ? value : null;
        /// <summary>
        /// Stored 20 becomes "20" and parses to FlipTube. A stored 18 has no member in this enum
        /// and parses to an unnamed value. Needs NeedleGuideType to have a value.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideType_Enum => (NeedleGuideTypeOptions)Enum.Parse(typeof(NeedleGuideTypeOptions), NeedleGuideType.ToString());
        public int? NeedleGuideType => TryGetValue("NeedleGuideType", out int value) ? value : (int?)null;

        public enum NeedleGuideTypeOptions {
            NotSpecified = 0, // Not specified
            Pipette200uL = 8, // Pipette 200uL
            FlipTube = 20, // Flip tube
            SuctionCup = 21, // Suction cup
        }
        /// <summary>
        /// Facade codes are a separate list: a facade value of 18 parses to FlipTube here, while in
        /// NeedleGuideTypeOptions FlipTube is 20.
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
        /// Single member 8, the same number Pipette200uL has in NeedleGuideTypeOptions; other
        /// adapter codes parse to unnamed values.
        /// </summary>
        public enum TipAdapterTypeOptions {
            Pipette200uL = 8, // Pipette 200uL
        }

    }
}
