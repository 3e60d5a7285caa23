using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>Base driver object type for any tray cooler devices, supporting up to 3 custom configurable cooler slots.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayCoolerDescription")]
	public class TrayCooler : DynamicModule, I3SlotTrayHolder, ITemperatureControl
    {

        #region Constructors

        internal TrayCooler() { }

        #endregion

        #region Attributes

        public static String TypeName { get { return "TrayCoolerDescription"; } }

        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayCooler).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>The maximum temperature setpoint of this tray cooler.
        /// Available from version 1.1.
        /// </summary>
        public Quantity MaxTemperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("MaxTemperature", out val)) return val; return null; } }
        /// <summary>The minimum temperature setpoint of this tray cooler.
        /// Available from version 1.1.
        /// </summary>
        public Quantity MinTemperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("MinTemperature", out val)) return val; return null; } }
        /// <summary>The setting to be used for the cooler temperature when stanbytemperature control is enabled.
        /// Available from version 1.1.
        /// </summary>
        public Quantity StandbyTemperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("StandbyTemperature", out val)) return val; return null; } }
        /// <summary>The active temperature setpoint of the tray cooler.
        /// Available from version 1.1.
        /// </summary>
        public Quantity TemperatureSetpoint
        { get { Quantity val; if (base.TryGetValue<Quantity>("TemperatureSetpoint", out val)) return val; return null; } }
        /// <summary>If enabled, the cooler will use the Standby Temperature during the millipede standby mode.
        /// Available from version 1.1.
        /// </summary>
        public Boolean? StandbyTempControl
        { get { Boolean val; if (base.TryGetValue<Boolean>("StandbyTempControl", out val)) return val; return null; } }
        /// <summary>The actual temperature of the cooler.
        /// Available from version 1.1.
        /// </summary>
        public Quantity ActualTemperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("ActualTemperature", out val)) return val; return null; } }
        /// <summary>Error code returned by device.
        /// Available from version 1.1.
        /// </summary>
        public Int32? DeviceError
        { get { Int32 val; if (base.TryGetValue<Int32>("DeviceError", out val)) return val; return null; } }
        /// <summary>Error message returned by device.
        /// Available from version 1.1.
        /// </summary>
        public String DeviceErrorName
        { get { String val; if (base.TryGetValue<String>("DeviceErrorName", out val)) return val; return null; } }
        /// <summary>Define enumerable type for property DeviceState.
        /// </summary>
	    public enum DeviceStateOptions
	    {
	        Startup = 0,
	        Disabled = 1,
	        Enabled = 2,
	        Error = 3,
	    }
        /// <summary>Enumerable property backing field DeviceState.
        /// Available from version 2.0.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        { get { return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup; } }

        /// <summary>Backing field for DeviceState property.
        /// </summary>
        public Int32? DeviceState
        { get { Int32 val; if (base.TryGetValue<Int32>("DeviceState", out val)) return val; return null; } }

        /// <summary>(optional) Map Function ID for calls regarding writing config values. If this id is undefined or -1, the ID of the driver is assumed to be the one to run these functions in.
        /// Available from version 1.1.
        /// </summary>
        public Int32? DeviceWriteMapId
        { get { Int32 val; if (base.TryGetValue<Int32>("DeviceWriteMapId", out val)) return val; return null; } }
        /// <summary>The number of tray slots in this tray holder.
        /// Available from version 1.1.
        /// </summary>
        public Int32? SlotCount
        { get { Int32 val; if (base.TryGetValue<Int32>("SlotCount", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot1Config
        { get { String val; if (base.TryGetValue<String>("Slot1Config", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the 2nd lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot2Config
        { get { String val; if (base.TryGetValue<String>("Slot2Config", out val)) return val; return null; } }
        /// <summary>Reference to a TraySlotDef object,definining the properties of the slot with the 3rd lowest ID in this TrayHolder
        /// Available from version 1.1.
        /// </summary>
        public String Slot3Config
        { get { String val; if (base.TryGetValue<String>("Slot3Config", out val)) return val; return null; } }
        /// <summary>The tray coolers current.
        /// Available from version 2.0.
        /// </summary>
        public Quantity ActualCurrent
        { get { Quantity val; if (base.TryGetValue<Quantity>("ActualCurrent", out val)) return val; return null; } }
        /// <summary>The actual temperature of the peltier module.
        /// Available from version 2.0.
        /// </summary>
        public Quantity PeltierTemperature
        { get { Quantity val; if (base.TryGetValue<Quantity>("PeltierTemperature", out val)) return val; return null; } }
        /// <summary>The tray coolers actual fan speed.
        /// Available from version 2.0.
        /// </summary>
        public Quantity ActualFanSpeed
        { get { Quantity val; if (base.TryGetValue<Quantity>("ActualFanSpeed", out val)) return val; return null; } }
        /// <summary>The tray coolers actual fan voltage.
        /// Available from version 2.0.
        /// </summary>
        public Quantity ActualFanVoltage
        { get { Quantity val; if (base.TryGetValue<Quantity>("ActualFanVoltage", out val)) return val; return null; } }
        /// <summary>Value of the CalibrationTemperature1 property.
        /// Available from version 2.0.
        /// </summary>
        public Quantity CalibrationTemperature1
        { get { Quantity val; if (base.TryGetValue<Quantity>("CalibrationTemperature1", out val)) return val; return null; } }
        /// <summary>Value of the CalibrationTemperature2 property.
        /// Available from version 2.0.
        /// </summary>
        public Quantity CalibrationTemperature2
        { get { Quantity val; if (base.TryGetValue<Quantity>("CalibrationTemperature2", out val)) return val; return null; } }
        /// <summary>Offset value for the temperature sensor.
        /// Available from version 2.0.
        /// </summary>
        public Quantity TemperatureSensorOffset
        { get { Quantity val; if (base.TryGetValue<Quantity>("TemperatureSensorOffset", out val)) return val; return null; } }
        /// <summary>Gain value for the temperature sensor.
        /// Available from version 2.0.
        /// </summary>
        public Double? TemperatureSensorGain
        { get { Double val; if (base.TryGetValue<Double>("TemperatureSensorGain", out val)) return val; return null; } }

        #endregion
        

    }

}
