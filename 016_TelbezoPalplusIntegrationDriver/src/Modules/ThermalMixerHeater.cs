/*
 * Maps a thermal mixer heater's temperature limits, setpoint, standby settings, actual reading,
 * device status and sensor calibration values onto read-only properties backed by the
 * DynamicModule store. Each plain getter looks up the key that matches its name through base
 * TryGetValue and returns null on a failed lookup. Value types are wrapped in nullable forms.
 * DeviceState_Enum derives its result from DeviceState. The getters do not relate values to each
 * other: nothing here keeps TemperatureSetpoint between MinTemperature and MaxTemperature, or
 * applies TemperatureSensorOffset and TemperatureSensorGain to ActualTemperature.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using System.Runtime.CompilerServices;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    [DriverModelObject(DriverModelObjectType.Module, "ThermalMixerHeaterDescription")]
    internal class ThermalMixerHeater : DynamicModule, ITemperatureControl, IModule, IModuleReference, ICapability
    {
        /// <summary>
        /// Internal, so only this assembly can construct the heater module.
        /// </summary>
        internal ThermalMixerHeater()
        {
        }

        /// <summary>
        /// Duplicates the attribute's name string, so keep the two in step.
        /// </summary>
        public static string TypeName =>
            "ThermalMixerHeaterDescription";

        /// <summary>
        /// Reads this class's own DriverModelObject attribute, with inherit false. Taking [0]
        /// requires that the attribute stays declared above.
        /// </summary>
        private static DriverModelObjectAttribute Metadata =>
            (typeof(ThermalMixerHeater).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public Quantity MaxTemperature
        {
            get
            {
                Quantity quantity;
                // MaxTemperature and MinTemperature are independent lookups, so either can be null
                // while the other is set.
                return (base.TryGetValue<Quantity>("MaxTemperature", out quantity) ? quantity : null);
            }
        }

        public Quantity MinTemperature
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("MinTemperature", out quantity) ? quantity : null);
            }
        }

        public Quantity StandbyTemperature
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("StandbyTemperature", out quantity) ? quantity : null);
            }
        }

        public Quantity TemperatureSetpoint
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("TemperatureSetpoint", out quantity) ? quantity : null);
            }
        }

        public bool? StandbyTempControl
        {
            get
            {
                bool value;
                // Three states: true, false, or null when StandbyTempControl is not in the store.
                return (base.TryGetValue<bool>("StandbyTempControl", out value) ? new bool?(value) : null);
            }
        }

        public Quantity ActualTemperature
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("ActualTemperature", out quantity) ? quantity : null);
            }
        }

        public int? DeviceError
        {
            get
            {
                int value;
                // int? keeps an absent error code distinct from code 0.
                return (base.TryGetValue<int>("DeviceError", out value) ? new int?(value) : null);
            }
        }

        public string DeviceErrorName
        {
            get
            {
                string value;
                // A failed lookup yields null explicitly, not the out parameter's value.
                return (base.TryGetValue<string>("DeviceErrorName", out value) ? value : null);
            }
        }

        /// <summary>
        /// Startup when DeviceState is absent, not yet read from the device. Values outside 0..3
        /// are returned as unnamed enum values.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // A stored 0 parses to Startup, which is the same result as an absent value. The
                // enum alone cannot tell these two cases apart, so check DeviceState.HasValue when
                // the difference matters.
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

        public Quantity CalibrationTemperature1
        {
            get
            {
                Quantity quantity;
                // CalibrationTemperature1 and CalibrationTemperature2 sit under separate keys, so
                // one can be present without the other.
                return (base.TryGetValue<Quantity>("CalibrationTemperature1", out quantity) ? quantity : null);
            }
        }

        public Quantity CalibrationTemperature2
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("CalibrationTemperature2", out quantity) ? quantity : null);
            }
        }

        public Quantity TemperatureSensorOffset
        {
            get
            {
                Quantity quantity;
                return (base.TryGetValue<Quantity>("TemperatureSensorOffset", out quantity) ? quantity : null);
            }
        }

        public double? TemperatureSensorGain
        {
            get
            {
                double value;
                // Typed as a plain double?, not a Quantity as TemperatureSensorOffset is. It is
                // null when absent and otherwise returned as stored.
                return (base.TryGetValue<double>("TemperatureSensorGain", out value) ? new double?(value) : null);
            }
        }

        /// <summary>
        /// The codes come from declaration order: Startup 0, Disabled 1, Enabled 2, Error 3.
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
