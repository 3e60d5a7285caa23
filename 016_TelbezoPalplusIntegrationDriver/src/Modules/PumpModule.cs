/*
 * Exposes a pump module's device status as typed, read-only values drawn from the keyed store
 * inherited from DynamicModule. Each plain getter asks base TryGetValue for one key that matches
 * the property name. When that lookup fails, the getter returns null, so null means the value is
 * absent rather than zero or empty. DeviceState_Enum builds on DeviceState and turns its raw
 * integer into DeviceStateOptions.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using System.Runtime.CompilerServices;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

    [DriverModelObject(DriverModelObjectType.Module, "PumpModuleDescription")]
    public class PumpModule : DynamicModule, IPumpModule, IModule, IModuleReference, ICapability
    {
        /// <summary>
        /// Internal, so only code inside this assembly can create instances.
        /// </summary>
        internal PumpModule()
        {
        }

        /// <summary>
        /// Holds the same text as the name given to the DriverModelObject attribute above. They are
        /// separate literals, so a rename must change both.
        /// </summary>
        public static string TypeName =>
            "PumpModuleDescription";

        /// <summary>
        /// Reads the attribute from this class only, since inherit is false. Indexing [0] relies on
        /// that attribute staying on the class.
        /// </summary>
        private static DriverModelObjectAttribute Metadata =>
            (typeof(PumpModule).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute);

        public int? DeviceError
        {
            get
            {
                int value;
                // The result is wrapped in int?, so a failed lookup reads as null instead of 0.
                return (base.TryGetValue<int>("DeviceError", out value) ? new int?(value) : null);
            }
        }

        public string DeviceErrorName
        {
            get
            {
                string value;
                return (base.TryGetValue<string>("DeviceErrorName", out value) ? value : null);
            }
        }

        /// <summary>
        /// An absent DeviceState, not yet read from the device, is reported as Startup. A number
        /// outside 0..3 is accepted and returned as an unnamed value, for example 7 gives
        /// (DeviceStateOptions)7.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // The conversion goes through the decimal text. For example, DeviceState 3 becomes
                // "3" and parses to Error.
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

        /// <summary>
        /// Declaration order sets the codes that DeviceState is parsed into: Startup 0, Disabled 1,
        /// Enabled 2, Error 3.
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
