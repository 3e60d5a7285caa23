using System;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "ArrowInjectorDescription", with the same interfaces as Injector plus the
    /// ArrowCompatibility setting.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ArrowInjectorDescription")]
    public class ArrowInjector : DynamicModule, IInjector, ITeachTarget, IMoveTarget, IConditioningStation, IMinPenetrationDepthTarget
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArrowInjector"/> class
        /// inside the module.
        /// </summary>
        internal ArrowInjector() { }

        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            get { return "ArrowInjectorDescription"; }
        }

        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(ArrowInjector).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Gets the type of the injector.
        /// </summary>
        public string Type
        {
            get
            {
                string type;
                return this.TryGetValue("Type", out type) ? type : null;
            }
        }

        /// <summary>
        /// Index of last defined well position. PMAX conditioning station support.
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                int maxIndex;
                return this.TryGetValue("MaxIndex", out maxIndex) ? (int?)maxIndex : null;
            }
        }

        /// <summary>
        /// Max. save penetrate depth of a thin needle (minimum needle penetration depth).
        /// For the ArrowInjector this value must be taken in order not to damage the needle.
        /// </summary>
        public Quantity MinNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("MinNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }
 
      /// <summary>
      /// Type of needle compatibility. When loading cartridges,
      /// the Gripper opens a little bit more according to the cartridge type.
      /// </summary>
      public ArrowCompatibilityOptions ArrowCompatibility_Enum
      {
        // Goes through the number's text, so a stored 1 becomes Only_small_needle. If
        // ArrowCompatibility is null, ToString gives an empty string and Enum.Parse throws. A
        // number outside 0 to 2 is accepted and gives an undefined enum value.
        get { return (ArrowCompatibilityOptions) Enum.Parse(typeof (ArrowCompatibilityOptions), ArrowCompatibility.ToString()); }
      }

      /// <summary>
      /// The numeric values must match the integers stored in the ArrowCompatibility setting,
      /// because ArrowCompatibility_Enum maps them by number.
      /// </summary>
      public enum ArrowCompatibilityOptions
      {
        No=0,
        Only_small_needle=1,
        Yes=2
      }

        public int? ArrowCompatibility
        {
            get
            {
                int compatibility;
                // Null when unset, and reading ArrowCompatibility_Enum in that case throws, so
                // check this value first.
                return this.TryGetValue("ArrowCompatibility", out compatibility) ? (int?)compatibility : null;
            }
        }

        /// <summary>
        /// Defines the penetration speed for the ArrowInjector.
        /// If omitted the default speed value is taken.
        /// </summary>
        public Quantity PenetrationSpeed
        {
            get
            {
                Quantity quantity;
                // Null when unset; the default speed mentioned above is applied by the caller, not
                // here.
                return this.TryGetValue("PenetrationSpeed", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Defines the depenetration speed for the ArrowInjector.
        /// If omitted the default speed value is taken.
        /// </summary>
        public Quantity DepenetrationSpeed
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("DepenetrationSpeed", out quantity) ? quantity : null;
            }
        }


        /// <summary>
        /// Additional Z height tolerance. ZTolerance is added to the minimum penetration depth minimum Z height before pPIK.Pipet to prevent DNH collisions and container movement in FastPick mode.
        /// </summary>
        public Quantity ZTolerance
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("ZTolerance", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Additional height tolerance.
        /// PositionTOlerance is added to the opening height check when initializing fluid, and must be taken into account when picking up cartridges in manual mode;
        /// ple ase ask our specialized engineers to find out when to use PositionTolerance, this parameter should only be changed after special examination.
        /// </summary>
        public Quantity PositionTolerance
        {
            get
            {
                Quantity quantity;
                return this.TryGetValue("PositionTolerance", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// The default needle penetration depth. If omitted the default value -1 is taken.
        /// </summary>
        public Quantity DefNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // Returns null when unset, not the documented -1.
                return this.TryGetValue("DefNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

        /// <summary>
        /// Max. safe penetrate depth of the needle against the holder base. If omitted the measured length of needle is taken.
        /// </summary>
        public Quantity MaxNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // Null means unset; the measured needle length fallback is left to the caller.
                return this.TryGetValue("MaxNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }
    }
}
