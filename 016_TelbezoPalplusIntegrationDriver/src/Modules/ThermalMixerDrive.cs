/*
 * Gives typed, read-only access to a thermal mixer drive's device status, calibration and homing
 * flags, position, speed and unit conversion factors, all held in the DynamicModule key-value
 * store. Each plain getter performs one base TryGetValue under a key equal to its own name and
 * maps a failed lookup to null. Value types are wrapped in nullable forms, so absence stays
 * distinct from 0, false or 0.0. DeviceState_Enum derives its result from DeviceState. The class
 * is internal, so it is visible only within this assembly.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using System.Runtime.CompilerServices;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    [DriverModelObject(DriverModelObjectType.Module, "ThermalMixerDriveDescription")]
    internal class ThermalMixerDrive : DynamicModule
    {
        /// <summary>
        /// Internal, so instances are created only from inside this assembly.
        /// </summary>
        internal ThermalMixerDrive()
        {
        }

        /// <summary>
        /// Must match the name passed to the DriverModelObject attribute above. The two strings are
        /// not tied together by the compiler.
        /// </summary>
        public static string TypeName =>
            "ThermalMixerDriveDescription";

        /// <summary>
        /// Takes the attribute declared on this class itself, with inherit set to false. Index [0]
        /// depends on the attribute above staying in place.
        /// </summary>
        private static DriverModelObjectAttribute Metadata =>
            (typeof(ThermalMixerDrive).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public int? DeviceError
        {
            get
            {
                int value;
                // Wrapping in int? keeps a missing DeviceError apart from a real code 0.
                return (base.TryGetValue<int>("DeviceError", out value) ? new int?(value) : null);
            }
        }

        public string DeviceErrorName
        {
            get
            {
                string value;
                // string already accepts null, so a failed lookup returns null explicitly rather
                // than whatever the out parameter held.
                return (base.TryGetValue<string>("DeviceErrorName", out value) ? value : null);
            }
        }

        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device. Codes outside 0..3
        /// are returned as unnamed enum values rather than rejected.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // Parses the decimal text of DeviceState. For example, a stored 1 becomes "1" and
                // parses to Disabled. Each mention of DeviceState in this expression is its own
                // store lookup.
                return this.DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), this.DeviceState.ToString()) : DeviceStateOptions.Startup;
            }
        }

        public int? DeviceState
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("DeviceState", out value) ? new int?(value) : null);
            }
        }

        public int? DeviceWriteMapId
        {
            get
            {
                int value;
                return (base.TryGetValue<int>("DeviceWriteMapId", out value) ? new int?(value) : null);
            }
        }

        public Quantity DynRedFactor
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("DynRedFactor", out quantity) ? quantity : null);
            }
        }

        public bool? IsCalibrated
        {
            get
            {
                bool flag;
                // A missing entry gives null, which is neither true nor false. A test such as
                // IsCalibrated == true therefore treats an absent value the same as false.
                return (base.TryGetValue<bool>("IsCalibrated", out flag) ? new bool?(flag) : null);
            }
        }

        public bool? IsHomed
        {
            get
            {
                bool flag;
                // Same three-state rule as IsCalibrated: null here means the IsHomed entry was not
                // found, not that homing failed.
                return (base.TryGetValue<bool>("IsHomed", out flag) ? new bool?(flag) : null);
            }
        }

        public Quantity ActualPosition
        {
            get
            {
                Quantity quantity;
                // ActualPosition and HomeSpd are Quantity references, and each is returned as null
                // when its own key is missing.
                return (base.TryGetValue<Quantity>("ActualPosition", out quantity) ? quantity : null);
            }
        }

        public Quantity HomeSpd
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("HomeSpd", out quantity) ? quantity : null);
            }
        }

        public double? GearTransmissionRatio
        {
            get
            {
                double value;
                // double? lets a missing ratio read as null instead of 0.0. The value is passed
                // through as stored, with no range check.
                return (base.TryGetValue<double>("GearTransmissionRatio", out value) ? new double?(value) : null);
            }
        }

        /// <summary>
        /// This factor and the acceleration, jerk and velocity factors below are separate keys.
        /// Each is returned unvalidated and can be null independently of the others.
        /// </summary>
        public double? LengthConversionFactor
        {
            get
            {
                double value;
                return (base.TryGetValue<double>("LengthConversionFactor", out value) ? new double?(value) : null);
            }
        }

        public double? AccelerationConversionFactor
        {
            get
            {
                double value;
                return (base.TryGetValue<double>("AccelerationConversionFactor", out value) ? new double?(value) : null);
            }
        }

        public double? JerkConversionFactor
        {
            get
            {
                double value;
                return (base.TryGetValue<double>("JerkConversionFactor", out value) ? new double?(value) : null);
            }
        }

        public double? VelocityConversionFactor
        {
            get
            {
                double value;
                return (base.TryGetValue<double>("VelocityConversionFactor", out value) ? new double?(value) : null);
            }
        }

        /// <summary>
        /// Declaration order gives the codes 0 to 3: Startup, Disabled, Enabled, Error.
        /// DeviceState_Enum parses the stored integer into these.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup,
            Disabled,
            Enabled,
            Error
        }
    }
}
