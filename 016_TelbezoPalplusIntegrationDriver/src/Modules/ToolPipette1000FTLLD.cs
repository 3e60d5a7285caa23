#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1572
#region Using Directives

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;


#endregion

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region Implementation

    /// <summary>
    /// Wraps BSG 1000 µl pipette head with LLD hardware and FT tip adapter.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ToolPipette1000FTLLDDescription")]
    public class ToolPipette1000FTLLD : DynamicModule, global::Telbezo.Palplus.Integration.Driver.Modules.IToolFlipTube
    {
        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create the module
        /// directly and gets instances from the driver's own module handling.
        /// </summary>
        internal ToolPipette1000FTLLD()
        {
        }

        /// <summary>
        /// The type name of the module.
        /// </summary>
        public static string TypeName
        {
            get
            {
                // This string must match the name given in the DriverModelObject attribute on the
                // class, because both identify the same stored description. If one is renamed and
                // the other is not, lookups by TypeName and by attribute will disagree.
                return "ToolPipette1000FTLLDDescription";
            }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // This reads the class's own DriverModelObject attribute through reflection and
                // does not look at base classes. Indexing [0] throws if the attribute is ever
                // removed from the class, so the attribute must stay in place.
                return
                    typeof(ToolPipette1000FTLLD).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as
                    DriverModelObjectAttribute;
            }
        }

        /// <summary>
        /// BSG Pipette Volume.
        /// </summary>
        public Quantity Volume
        {
            get
            {
                // Every getter below follows the same rule: it asks the stored settings for the
                // key and returns null when TryGetValue fails, instead of throwing. Callers must
                // therefore expect null for any setting that is absent or cannot be read as the
                // requested type.
                Quantity result;
                // The key string must match the stored setting name exactly. Renaming the property
                // does not rename the key.
                if (TryGetValue<Quantity>("Volume", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// BSG Pipette Length.
        /// </summary>
        public Quantity Length
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("Length", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Type of off-deck location.
        /// </summary>
        public string Type
        {
            get
            {
                string result;
                // Type, Location and DisplayLocation are stored under separate keys even though
                // two of them share a summary. Changing one does not change the others.
                if (TryGetValue<string>("Type", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Off-deck location.
        /// </summary>
        public string Location
        {
            get
            {
                string result;
                if (TryGetValue<string>("Location", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Left head calibration data.
        /// </summary>
        public EuclideanVector CalibrationLeftHead
        {
            get
            {
                EuclideanVector result;
                if (TryGetValue<EuclideanVector>("CalibrationLeftHead", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Right head calibration data.
        /// </summary>
        public EuclideanVector CalibrationRightHead
        {
            get
            {
                EuclideanVector result;
                if (TryGetValue<EuclideanVector>("CalibrationRightHead", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Reference point used to calibrate left head.
        /// </summary>
        public int? ReferencePointIdLeftHead
        {
            get
            {
                int result;
                // The int? wrapper lets a missing reference point read as null, so it is never
                // mistaken for a real id of 0.
                if (TryGetValue<int>("ReferencePointIdLeftHead", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Reference point used to calibrate right head.
        /// </summary>
        public int? ReferencePointIdRightHead
        {
            get
            {
                int result;
                if (TryGetValue<int>("ReferencePointIdRightHead", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Off-deck location.
        /// </summary>
        public string DisplayLocation
        {
            get
            {
                string result;
                if (TryGetValue<string>("DisplayLocation", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Tip mounting plate thickness as of firmware 814.
        /// </summary>
        public Quantity MountingPlateThickness
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("MountingPlateThickness", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// ToolMapId.
        /// </summary>
        public int? ToolMapId
        {
            get
            {
                int result;
                // TryGetValue is asked for a plain int, and the value is lifted to int? only when
                // the read succeeds.
                if (TryGetValue<int>("ToolMapId", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Capability ID number.
        /// </summary>
        public int? CouplingCount
        {
            get
            {
                int result;
                // The stored key is "CouplingCount", whatever the summary above says. Callers bind
                // to the property name and its key, not to the summary.
                if (TryGetValue<int>("CouplingCount", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Reserved parking slot for this tool.
        /// </summary>
        public string ReservedParkSlot
        {
            get
            {
                string result;
                if (TryGetValue<string>("ReservedParkSlot", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Instrument specific length.
        /// </summary>
        public Quantity InstrumentLength
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("InstrumentLength", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Length of tip adapter.
        /// </summary>
        public Quantity TipAdapterLength
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("TipAdapterLength", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Total length of the pipette.
        /// </summary>
        public Quantity ScaleLength
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("ScaleLength", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Additional volume to be released from backlash compenensation syringe during dispense
        /// </summary>
        public Quantity BacklashCompensationVolume
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("BacklashCompensationVolume", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Retracted plunger position.
        /// </summary>
        public Quantity PlungerZeroPosition
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("PlungerZeroPosition", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Indicates whether the pipette supports the plunger calibration feature.
        /// </summary>
        public bool? SupportsPlungerCalibration
        {
            get
            {
                bool result;
                // The bool? flags have three states: true, false, and null when the setting is
                // absent. A null must not be treated as false without checking.
                if (TryGetValue<bool>("SupportsPlungerCalibration", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Indicates whether the pipette has a plunger and can suck or blow liquid.
        /// </summary>
        public bool? HasPlunger
        {
            get
            {
                bool result;
                if (TryGetValue<bool>("HasPlunger", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Indicates whether the pipette supports to drive up tips from above.
        /// </summary>
        public bool? UseSafeApproach
        {
            get
            {
                bool result;
                if (TryGetValue<bool>("UseSafeApproach", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Reference to the IO-Extension module assigned to this tool.
        /// </summary>
        public IModuleReference IOExtension
        {
            get
            {
                IModuleReference result;
                // This returns only a module reference, not a resolved module. It is null when no
                // IO-Extension is assigned.
                if (TryGetValue<IModuleReference>("IOExtension", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Reference to the GasValve module assigned to this tool.
        /// </summary>
        public IModuleReference GasValve
        {
            get
            {
                IModuleReference result;
                if (TryGetValue<IModuleReference>("GasValve", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Time to wait after the plunger completes the suction command and before releasing the LLD pressure and closing the gas valve.
        /// </summary>
        public Quantity SuctionSettlingTime
        {
            get
            {
                Quantity result;
                // The settling times are read as Quantity, so their unit comes with the stored
                // value rather than being fixed here.
                if (TryGetValue<Quantity>("SuctionSettlingTime", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Time to wait after the stepper motor completes the blowing command and before releasing the LLD pressure and closing the gas valve.
        /// </summary>
        public Quantity BlowingSettlingTime
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("BlowingSettlingTime", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the NeedleGuideType as enum.
        /// </summary>
        public NeedleGuideTypeOptions NeedleGuideType_Enum
        {
            get
            {
                // NeedleGuideType is int?, and ToString on a null int? gives no name or number, so
                // Enum.Parse throws ArgumentException when the setting is absent. A stored number
                // such as 9 parses to Pipette1000uL. A number with no enum member, such as 5,
                // still parses and yields an unnamed enum value.
                return
                    (NeedleGuideTypeOptions)
                        System.Enum.Parse(typeof(NeedleGuideTypeOptions), NeedleGuideType.ToString());
            }
        }

        /// <summary>
        /// Tool needle guide type.
        /// </summary>
        public int? NeedleGuideType
        {
            get
            {
                int result;
                if (TryGetValue<int>("NeedleGuideType", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the NeedleGuideTypeFacade as enum.
        /// </summary>
        public NeedleGuideTypeFacadeOptions NeedleGuideTypeFacade_Enum
        {
            get
            {
                // The same parse rules apply here. When NeedleGuideTypeFacade is absent, this
                // throws. A stored 19 yields FlipTube.
                return
                    (NeedleGuideTypeFacadeOptions)
                        System.Enum.Parse(typeof(NeedleGuideTypeFacadeOptions), NeedleGuideTypeFacade.ToString());
            }
        }

        /// <summary>
        /// Flip tube adapter type id
        /// </summary>
        public int? NeedleGuideTypeFacade
        {
            get
            {
                int result;
                if (TryGetValue<int>("NeedleGuideTypeFacade", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the TipAdapterType as enum.
        /// </summary>
        public TipAdapterTypeOptions TipAdapterType_Enum
        {
            get
            {
                // TipAdapterTypeOptions has only Pipette1000uL = 9. Any other stored number parses
                // to an unnamed value, and an absent setting throws.
                return
                    (TipAdapterTypeOptions)
                        System.Enum.Parse(typeof(TipAdapterTypeOptions), TipAdapterType.ToString());
            }
        }

        /// <summary>
        /// Tip adapter type
        /// </summary>
        public int? TipAdapterType
        {
            get
            {
                int result;
                if (TryGetValue<int>("TipAdapterType", out result))
                {
                    return result;
                }

                return null;
            }
        }

#pragma warning disable 1591

#region Classes

        /// <summary>
        /// The numeric values of these members must match the integers stored in the settings,
        /// because the _Enum getters convert through the stored number. Renumbering a member
        /// changes how existing stored data is read.
        /// </summary>
        public enum NeedleGuideTypeFacadeOptions
        {
            NotSpecified = 0, 
            FlipTube = 19, 
        }

        public enum NeedleGuideTypeOptions
        {
            NotSpecified = 0, 
            Pipette1000uL = 9, 
            /// <summary>
            /// FlipTube has the value 19 both here and in NeedleGuideTypeFacadeOptions, so the same
            /// stored id means the same adapter in both enums.
            /// </summary>
            FlipTube = 19, 
            SuctionCup = 21, 
        }

        /// <summary>
        /// This enum has no zero member, so default(TipAdapterTypeOptions) is not a named value.
        /// </summary>
        public enum TipAdapterTypeOptions
        {
            Pipette1000uL = 9, 
        }

        #endregion
    }

    #endregion
}
