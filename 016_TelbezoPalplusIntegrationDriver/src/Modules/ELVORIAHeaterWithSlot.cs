/*
 * Models a heater with a slot as read-only getters over the DynamicModule base, covering
 * temperature limits and setpoints, device status codes and sensor calibration values. Every
 * getter reads one fixed key through TryGetValue and returns null on a failed lookup.
 * DeviceState_Enum alone turns that null into a value. Nothing here checks TemperatureSetpoint
 * against MinTemperature and MaxTemperature, or applies the sensor offset and gain to
 * ActualTemperature.
 */
using System;
using System.Linq;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;

using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// TypeName returns this same string, and Metadata reads this attribute back by reflection.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "ELVORIAHeaterWithSlotDescription")]
    public class ELVORIAHeaterWithSlot : DynamicModule, ITeachTarget, TrayContainer, ITemperatureControl
    {
        /// <summary>
        /// Internal, so only code in this assembly can create instances; the body adds no state.
        /// </summary>
        internal ELVORIAHeaterWithSlot()
        {
        }

        public static string TypeName { get { return "ELVORIAHeaterWithSlotDescription"; } }

        /// <summary>
        /// Reflects on every access with no caching; First throws InvalidOperationException if the
        /// attribute is absent from this exact class.
        /// </summary>
        static DriverModelObjectAttribute Metadata { get { return typeof(ELVORIAHeaterWithSlot).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        public int? MaxIndex { get { int value_; if (TryGetValue("MaxIndex", out value_)) return value_; else return null; } }

        public Quantity MaxTemperature { get { Quantity value_; if (TryGetValue("MaxTemperature", out value_)) return value_; else return null; } }

        public Quantity MinTemperature { get { Quantity value_; if (TryGetValue("MinTemperature", out value_)) return value_; else return null; } }

        public Quantity StandbyTemperature { get { Quantity value_; if (TryGetValue("StandbyTemperature", out value_)) return value_; else return null; } }

        public Quantity TemperatureSetpoint { get { Quantity value_; if (TryGetValue("TemperatureSetpoint", out value_)) return value_; else return null; } }

        public bool? StandbyTempControl { get { bool value_; if (TryGetValue("StandbyTempControl", out value_)) return value_; else return null; } }

        public Quantity ActualTemperature { get { Quantity value_; if (TryGetValue("ActualTemperature", out value_)) return value_; else return null; } }

        /// <summary>
        /// This class gives DeviceError no enum view; it stays a raw integer.
        /// </summary>
        public int? DeviceError { get { int value_; if (TryGetValue("DeviceError", out value_)) return value_; else return null; } }

        /// <summary>
        /// Read under its own key, separately from DeviceError, so the two are not kept in step
        /// here.
        /// </summary>
        public string DeviceErrorName { get { string value_; if (TryGetValue("DeviceErrorName", out value_)) return value_; else return null; } }

        /// <summary>
        /// A null DeviceState, not yet read from the device, is reported as Startup.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // For example, a DeviceState of 1 becomes "1" and parses to Disabled; a null skips
                // Enum.Parse entirely.
                return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
            }
        }

        public enum DeviceStateOptions
        {
            Startup = 0,

            Disabled = 1,

            Enabled = 2,

            Error = 3,

        }

        /// <summary>
        /// Because a null maps to Startup, which is also the name of 0, DeviceState_Enum cannot
        /// tell a read 0 from a failed lookup; check this property for null when that matters.
        /// </summary>
        public int? DeviceState { get { int value_; if (TryGetValue("DeviceState", out value_)) return value_; else return null; } }

        public int? DeviceWriteMapId { get { int value_; if (TryGetValue("DeviceWriteMapId", out value_)) return value_; else return null; } }

        public Quantity CalibrationTemperature1 { get { Quantity value_; if (TryGetValue("CalibrationTemperature1", out value_)) return value_; else return null; } }

        public Quantity CalibrationTemperature2 { get { Quantity value_; if (TryGetValue("CalibrationTemperature2", out value_)) return value_; else return null; } }

        public Quantity TemperatureSensorOffset { get { Quantity value_; if (TryGetValue("TemperatureSensorOffset", out value_)) return value_; else return null; } }

        /// <summary>
        /// A plain double, while the offset is a Quantity; no getter in this class combines them
        /// with ActualTemperature.
        /// </summary>
        public double? TemperatureSensorGain { get { double value_; if (TryGetValue("TemperatureSensorGain", out value_)) return value_; else return null; } }

        public int? PositionCount { get { int value_; if (TryGetValue("PositionCount", out value_)) return value_; else return null; } }

        /// <summary>
        /// Returned as an unresolved module reference. PositionCount and MaxIndex are read
        /// separately and never checked against each other.
        /// </summary>
        public IModuleReference ItemType { get { IModuleReference value_; if (TryGetValue("ItemType", out value_)) return value_; else return null; } }

    }
}
