namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    /// <summary>
    /// Registered under "InjectorDescription"; this class backs several target interfaces, so the
    /// setting names read below are shared with those contracts.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "InjectorDescription")]
    public class Injector : DynamicModule, IInjector, ITeachTarget, IMoveTarget, IConditioningStation, IMinPenetrationDepthTarget
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Injector"/> class
        /// inside the module.
        /// </summary>
        internal Injector() { }

        /// <summary>
        /// Gets the type name at the module.
        /// </summary>
        public static string TypeName
        {
            get { return "InjectorDescription"; }
        }

        /// <summary>
        /// Gets the metadata for the module.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(Injector).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        /// <summary>
        /// Gets the type of the injector.
        /// </summary>
        public string Type
        {
            get
            {
                string type;
                // Returns the raw stored string, or null when no Type is set.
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
                // Null means no wells are defined, which differs from a last index of 0.
                return this.TryGetValue("MaxIndex", out maxIndex) ? (int?)maxIndex : null;
            }
        }

        /// <summary>
        /// Max. save penetrate depth of a thin needle (minimum needle penetration depth).
        /// For pPIK.PickInjector this value must be taken in order not to damage the needle.
        /// </summary>
        public Quantity MinNdlPenetrDepth
        {
            get
            {
                Quantity quantity;
                // Null when unset; nothing in this getter supplies a fallback depth.
                return this.TryGetValue("MinNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }

      /// <summary>
      /// Defines the penetration speed for the pPIK.PickInjector pPIKCompact application.
      /// If omitted the default speed value "42,5 [mm/s]"  is taken.
      /// </summary>
      public Quantity PenetrationSpeed
      {
        get
        {
        Quantity quantity;
        // The 42,5 mm/s default in the summary is not applied here; an unset speed returns null.
        return this.TryGetValue("PenetrationSpeed", out quantity) ? quantity : null;
        }
      }

        /// <summary>
        /// Defines the depenetration speed for the Pipetting-->Pick\Injector pIA_Compact application.
        /// If omitted the default speed value "42,5 [mm/s]" is taken.
        /// </summary>
        public Quantity DepenetrationSpeed
        {
            get
            {
                Quantity quantity;
                // As with PenetrationSpeed, the documented default has to be applied by the
                // caller.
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
                // Null means unset; the fallback to the measured needle length happens elsewhere.
                return this.TryGetValue("MaxNdlPenetrDepth", out quantity) ? quantity : null;
            }
        }
    }
}
