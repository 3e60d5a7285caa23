/*
 * Exposes a liquid syringe tool's lengths, per-head calibration vectors and reference points,
 * identity strings, stroke counts, expiry figures and descriptive text as read-only properties
 * over the DynamicModule value store. Plain getters each do one base TryGetValue under a key equal
 * to their name, return null on a failed lookup, and wrap int and bool in nullable forms. Three
 * _Enum properties convert the integer codes NeedleGuideType, SyringeStatus and BodyType into
 * nested enums, and they have no fallback for an absent code. No getter derives one value from
 * another: stroke and expiry figures are read as stored.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using System.Runtime.CompilerServices;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    [DriverModelObject(DriverModelObjectType.Module, "ToolLiquidD7_57Description")]
    public class ToolLiquidD7_57 : DynamicModule, IToolLiquid, IModule, IModuleReference, ICapability, IToolFluid, ITool, IClipHolder
    {
        /// <summary>
        /// Internal, so instances come only from code inside this assembly.
        /// </summary>
        internal ToolLiquidD7_57()
        {
        }

        /// <summary>
        /// Holds the same text as the attribute's name, including the underscore in D7_57. Both
        /// must change together.
        /// </summary>
        public static string TypeName =>
            "ToolLiquidD7_57Description";

        /// <summary>
        /// Reads the DriverModelObject attribute of this class, with inherit false. [0] relies on
        /// the attribute staying declared above.
        /// </summary>
        private static DriverModelObjectAttribute Metadata =>
            (typeof(ToolLiquidD7_57).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public Quantity Volume
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("Volume", out quantity) ? quantity : null);
            }
        }

        public Quantity Length
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("Length", out quantity) ? quantity : null);
            }
        }

        public string Type
        {
            get
            {
                string value;
                // Returns null explicitly on failure rather than whatever the out parameter held.
                // The other string properties here follow the same pattern.
                return (base.TryGetValue<string>("Type", out value) ? value : null);
            }
        }

        public string Location
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("Location", out value) ? value : null);
            }
        }

        public Quantity NeedleLength
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("NeedleLength", out quantity) ? quantity : null);
            }
        }

        public EuclideanVector CalibrationLeftHead
        {
            get
            {
                EuclideanVector vector;
                // The left and right head calibrations have their own reference point ids below.
                // Vectors and ids are separate lookups, so a vector can be present while its id is
                // null.
                return (base.TryGetValue<EuclideanVector>("CalibrationLeftHead", out vector) ? vector : null);
            }
        }

        public EuclideanVector CalibrationRightHead
        {
            get
            {
                EuclideanVector vector;
                return (base.TryGetValue<EuclideanVector>("CalibrationRightHead", out vector) ? vector : null);
            }
        }

        public int? ReferencePointIdLeftHead
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("ReferencePointIdLeftHead", out value) ? new int?(value) : null);
            }
        }

        public int? ReferencePointIdRightHead
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("ReferencePointIdRightHead", out value) ? new int?(value) : null);
            }
        }

        public string DisplayLocation
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("DisplayLocation", out value) ? value : null);
            }
        }

        public Quantity MountingPlateThickness
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("MountingPlateThickness", out quantity) ? quantity : null);
            }
        }

        public int? ToolMapId
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("ToolMapId", out value) ? new int?(value) : null);
            }
        }

        public int? CouplingCount
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("CouplingCount", out value) ? new int?(value) : null);
            }
        }

        public string ReservedParkSlot
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("ReservedParkSlot", out value) ? value : null);
            }
        }

        public string Gauge
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("Gauge", out value) ? value : null);
            }
        }

        public string PointStyle
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("PointStyle", out value) ? value : null);
            }
        }

        public Quantity ScaleLength
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("ScaleLength", out quantity) ? quantity : null);
            }
        }

        public NeedleGuideTypeOptions NeedleGuideType_Enum
        {
            get
            {
                // There is no fallback here, so check NeedleGuideType.HasValue before reading
                // this. For example, a stored 11 becomes "11" and parses to Magn40mL_Cpl, while a
                // stored 5 parses to an unnamed value.
                return (NeedleGuideTypeOptions)Enum.Parse(typeof(NeedleGuideTypeOptions), this.NeedleGuideType.ToString());
            }
        }

        public int? NeedleGuideType
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("NeedleGuideType", out value) ? new int?(value) : null);
            }
        }

        public string ProductNumber
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("ProductNumber", out value) ? value : null);
            }
        }

        public SyringeStatusOptions SyringeStatus_Enum
        {
            get
            {
                // Check SyringeStatus.HasValue first, as in NeedleGuideType_Enum. A stored 1
                // parses to Suspect, and 3 comes back as (SyringeStatusOptions)3 with no name.
                return (SyringeStatusOptions)Enum.Parse(typeof(SyringeStatusOptions), this.SyringeStatus.ToString());
            }
        }

        public int? SyringeStatus
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("SyringeStatus", out value) ? new int?(value) : null);
            }
        }

        public string PlungerTip
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("PlungerTip", out value) ? value : null);
            }
        }

        public BodyTypeOptions BodyType_Enum
        {
            get
            {
                // Check BodyType.HasValue first. A stored 12 parses to LiqXchngNIP and 13 to
                // BT_13, while codes above 17 come back unnamed.
                return (BodyTypeOptions)Enum.Parse(typeof(BodyTypeOptions), this.BodyType.ToString());
            }
        }

        public int? BodyType
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("BodyType", out value) ? new int?(value) : null);
            }
        }

        public int? StrokesCount
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("StrokesCount", out value) ? new int?(value) : null);
            }
        }

        public int? MaximumStrokesCount
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("MaximumStrokesCount", out value) ? new int?(value) : null);
            }
        }

        public int? RemainingStrokes
        {
            get
            {
                int value;
                // Read from its own key, not computed from MaximumStrokesCount and StrokesCount.
                // The getter does no arithmetic, so it reports whatever the store holds.
                return (base.TryGetValue<int>("RemainingStrokes", out value) ? new int?(value) : null);
            }
        }

        public int? StrokesAboveMaximum
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("StrokesAboveMaximum", out value) ? new int?(value) : null);
            }
        }

        public int? ExpiryDuration
        {
            get
            {
                int num;
                // ExpiryDuration, DaysTillExpiry and ExpiredDays are three stored integers. None
                // of them is calculated here from another or from FirstUsageDate.
                return (base.TryGetValue<int>("ExpiryDuration", out num) ? new int?(num) : null);
            }
        }

        public int? DaysTillExpiry
        {
            get
            {
                int num;
                return (base.TryGetValue<int>("DaysTillExpiry", out num) ? new int?(num) : null);
            }
        }

        public int? ExpiredDays
        {
            get
            {
                int num;
                return (base.TryGetValue<int>("ExpiredDays", out num) ? new int?(num) : null);
            }
        }

        public string FirstUsageDate
        {
            get
            {
                string str;
                // Kept as text. This getter does not parse it into a date.
                return (base.TryGetValue<string>("FirstUsageDate", out str) ? str : null);
            }
        }

        public string UserDescription1
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("UserDescription1", out value) ? value : null);
            }
        }

        public string UserDescription2
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("UserDescription2", out value) ? value : null);
            }
        }

        public bool? IsNeedleExchangeable
        {
            get
            {
                bool value;
                return (base.TryGetValue<bool>("IsNeedleExchangeable", out value) ? new bool?(value) : null);
            }
        }

        public Quantity WearLevel
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("WearLevel", out quantity) ? quantity : null);
            }
        }

        public IModuleReference SyringeType
        {
            get
            {
                IModuleReference reference;
                // Typed as an IModuleReference rather than a scalar. It is null when the
                // SyringeType key is not found.
                return (base.TryGetValue<IModuleReference>("SyringeType", out reference) ? reference : null);
            }
        }

        public Quantity InstrumentLength
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("InstrumentLength", out quantity) ? quantity : null);
            }
        }

        /// <summary>
        /// Declaration order sets each code: NotSpecified 0, LiqFixNdl 1, through to LiqXchngNIP
        /// 12. After that, BT_13 to BT_17 take the codes 13 to 17, matching their suffixes.
        /// </summary>
        public enum BodyTypeOptions
        {
            NotSpecified,
            LiqFixNdl,
            LiqXchngNdl,
            HsFixNdl,
            HsXchngNdl,
            ItexXchngNdl,
            LcMsXchngNdl,
            SidePortFixNdl,
            SidePortXChngNdl,
            GstLiqFixNdl,
            GstLiqXchngNdl,
            SpdeXchngNdl,
            LiqXchngNIP,
            BT_13,
            BT_14,
            BT_15,
            BT_16,
            BT_17
        }

        /// <summary>
        /// The codes are sparse. NotSpecified to NonMagn2mL take 0 to 4 by position, Magn20mL_Cpl
        /// restarts at 10 so Magn40mL_Cpl follows as 11, and Brandomat and MagnMw40mL are fixed at
        /// 15 and 12. Codes 5 to 9, 13 and 14 have no member.
        /// </summary>
        public enum NeedleGuideTypeOptions
        {
            NotSpecified,
            Magn10or20mL,
            Magn2mL,
            FoilCutter,
            NonMagn2mL,
            Magn20mL_Cpl = 10,
            Magn40mL_Cpl,
            Brandomat = 15,
            MagnMw40mL = 12
        }

        /// <summary>
        /// Codes come from declaration order: Ok 0, Suspect 1, Defective 2.
        /// </summary>
        public enum SyringeStatusOptions
        {
            Ok,
            Suspect,
            Defective
        }
    }
}
