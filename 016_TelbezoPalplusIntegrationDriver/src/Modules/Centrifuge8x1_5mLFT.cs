/*
 * Exposes the 8x1.5 mL centrifuge module's settings, speed, temperature and cycle counters as
 * read-only typed properties over DynamicModule. Each getter passes a fixed key and a typed out
 * variable to the inherited TryGetValue, and returns null when that call reports false. The class
 * carries the same interface list and value properties as the 6x10 mL class, except for the
 * adapter references. Nothing is cached, so each property read performs a fresh lookup.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Registers the class as a Module; the description string matches TypeName and is what
    /// Metadata reads back.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "Centrifuge8x1_5mLFTDescription")]
    public class Centrifuge8x1_5mLFT : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability, ICentrifuge, IObjectContainer, IMoveTarget, IRotator
    {
        /// <summary>
        /// Internal constructor, so instances come only from code inside this assembly; the class
        /// keeps no fields of its own.
        /// </summary>
        internal Centrifuge8x1_5mLFT()
        {
        }

        public static String TypeName
        {
            get
            {
                return "Centrifuge8x1_5mLFTDescription";
            }
        }

        /// <summary>
        /// Reads the DriverModelObject attribute declared on this class only, since inherit is
        /// false, and takes index 0, which throws if the attribute is gone.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(Centrifuge8x1_5mLFT).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        /// <summary>
        /// A missing key gives null, while a stored 0 gives 0, so callers need HasValue before
        /// using this as a bound.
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
        /// Quantity results are references, so null is the only sign of an absent key and no
        /// nullable wrapper is involved.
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

        /// <summary>
        /// The rotor and belt cycle counts are separate keys from the total counts; nothing here
        /// adds them up or checks that they agree.
        /// </summary>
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
        /// The reset dates come back as the stored strings, unparsed.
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

        /// <summary>
        /// Read into an Int32 out variable, so only values within the Int32 range can come through
        /// this getter.
        /// </summary>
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
        /// True, false, or null when the setting is not found under its key.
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

    }
}
