/*
 * Exposes a centrifuge module's stored settings and readings as typed, read-only properties over
 * the DynamicModule base class. Each getter calls the inherited TryGetValue with a fixed key and
 * an out variable of the property's own type. When that call reports false, the getter returns
 * null, so callers can tell an absent value from a real zero or false. The class declares no
 * fields and caches nothing, so every read goes back to the base class, and no order of calls is
 * needed. Besides the values it shares with the 8x1.5 mL class, it adds three adapter references.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Registers the class as a Module under the same description string that TypeName returns;
    /// Metadata reads this attribute back, so removing it would make that getter throw.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "Centrifuge6x10mLDescription")]
    public class Centrifuge6x10mL : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability, ICentrifuge, IObjectContainer, IMoveTarget, IRotator
    {
        /// <summary>
        /// Internal and empty, so only code in this assembly can create instances.
        /// </summary>
        internal Centrifuge6x10mL()
        {
        }

        /// <summary>
        /// Static, so it can be read without an instance; it repeats the attribute's description
        /// string.
        /// </summary>
        public static String TypeName
        {
            get
            {
                return "Centrifuge6x10mLDescription";
            }
        }

        /// <summary>
        /// Every getter below follows this shape: the key equals the property name, and a false
        /// TryGetValue yields null rather than the out variable's default. A missing MaxIndex
        /// therefore reads as null, while a stored 0 reads as 0.
        /// </summary>
        public int? MaxIndex
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("MaxIndex", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Quantity is a reference type, so null alone marks an absent key; no unit conversion
        /// happens in this class.
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualSpeed
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ActualSpeed", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? ActualGForce
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("ActualGForce", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualRotorTemperature
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ActualRotorTemperature", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ImbalanceThreshold
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ImbalanceThreshold", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? RotorCentrifugationCycleCount
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("RotorCentrifugationCycleCount", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// The reset date is returned as the stored text; nothing here parses it, so its format is
        /// whatever was stored.
        /// </summary>
        public String RotorCentrifugationCycleCountResetDate
        {
            get
            {
                String value;
                if (this.TryGetValue("RotorCentrifugationCycleCountResetDate", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? BeltCentrifugationCycleCount
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("BeltCentrifugationCycleCount", out value))
                    return value;
                else
                    return null;
            }
        }

        public String BeltCentrifugationCycleCountResetDate
        {
            get
            {
                String value;
                if (this.TryGetValue("BeltCentrifugationCycleCountResetDate", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? TotalRotorRevolutionCount
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("TotalRotorRevolutionCount", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? TotalCentrifugationCycleCount
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("TotalCentrifugationCycleCount", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity AutoStop
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("AutoStop", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Three states: true, false, or null when the key is not found.
        /// </summary>
        public Boolean? CheckVialGeometry
        {
            get
            {
                Boolean value;
                if (this.TryGetValue("CheckVialGeometry", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// The adapter slots are typed as IModuleReference, an interface this class also
        /// implements. Each slot comes back null when TryGetValue reports false for its key.
        /// </summary>
        public IModuleReference AdapterType1And2
        {
            get
            {
                IModuleReference value;
                if (this.TryGetValue("AdapterType1And2", out value))
                    return value;
                else
                    return null;
            }
        }

        public IModuleReference AdapterType3And4
        {
            get
            {
                IModuleReference value;
                if (this.TryGetValue("AdapterType3And4", out value))
                    return value;
                else
                    return null;
            }
        }

        public IModuleReference AdapterType5And6
        {
            get
            {
                IModuleReference value;
                if (this.TryGetValue("AdapterType5And6", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Reads the DriverModelObject attribute declared on this class itself, since inherit is
        /// false, and takes the first entry. The [0] index throws IndexOutOfRangeException if the
        /// attribute is removed.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(Centrifuge6x10mL).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

    }
}
