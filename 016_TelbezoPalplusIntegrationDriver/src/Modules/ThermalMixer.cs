/*
 * Presents a thermal mixer's temperature readings and its standby control flag as read-only
 * properties over the DynamicModule value store. Each getter looks up one key with the same name
 * through base TryGetValue. When the lookup fails, the getter yields null, so callers must treat
 * null as a value not yet known rather than as a reading.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using System.Runtime.CompilerServices;

    [DriverModelObject(DriverModelObjectType.Module, "ThermalMixerDescription")]
    public class ThermalMixer : DynamicModule, ITeachTarget, IModule, IModuleReference, ICapability, TrayContainer, IRotator
    {
        internal ThermalMixer()
        {
        }

        public static string TypeName =>
            "ThermalMixerDescription";

        private static DriverModelObjectAttribute Metadata =>
            (typeof(ThermalMixer).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public Quantity StandbyTemperature
        {
            get
            {
                Quantity quantity;
                // Quantity is a reference type here, so a failed lookup returns plain null with no
                // nullable wrapper. The three temperatures are separate lookups, and any one of
                // them can be null on its own.
                return (base.TryGetValue<Quantity>("StandbyTemperature", out quantity) ? quantity : null);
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
                // bool? keeps three states: true, false, and null when the StandbyTempControl
                // entry is missing.
                return (base.TryGetValue<bool>("StandbyTempControl", out value) ? new bool?(value) : null);
            }
        }
    }
}
