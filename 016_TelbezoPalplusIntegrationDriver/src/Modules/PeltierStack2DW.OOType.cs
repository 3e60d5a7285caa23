using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

#region Schema
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// ObjectOriented Peltier stack module type.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "PeltierStack2DWDescription")]
    public class PeltierStack2DW : DynamicModule, ITemperatureControlStack, IModule, IModuleReference, ICapability, IStack, ITemperatureControl, ITeachTarget
    {
        #region Fields
        /// <summary>
        /// Internal constructor, so instances come only from code inside this driver assembly and
        /// never from outside callers.
        /// </summary>
        internal PeltierStack2DW()
        {
        }

        /// <summary>
        /// Representation of the ObjectOriented type, used in the component
        /// modules constructors
        /// </summary>
        public static string TypeName
        {
            // This string must match the name in the DriverModelObject attribute above. The two
            // are kept in step by hand and nothing checks that they agree.
            get { return "PeltierStack2DWDescription"; }
        }

        /// <summary>
        /// Representation of the ObjectOriented type's metadata, used in the
        /// component modules constructors.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            // Reads the attribute by reflection on every call. Indexing [0] throws if the
            // attribute is removed from the class.
            get
            {
                // The false argument limits the lookup to attributes declared on this class
                // itself, not on its base types.
                return typeof(PeltierStack2DW)
                  .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Drawer Sensors [Default=(None)]
        /// </summary>
        public bool? DrawerSensors
        {
          // Each getter passes a literal key to TryGetValue. The key must match the stored name
          // exactly, because a misspelt key silently yields null.
          get
          {
            bool value;
            if(TryGetValue("DrawerSensors", out value))
              return value;

            // Null means TryGetValue found no usable value. This keeps "absent" apart from a
            // stored false or 0.
            return null;
          }
        }

        /// <summary>
        /// Has Two Magnets [Default=(None)]
        /// </summary>
        public bool? HasTwoMagnets
        {
          get
          {
            bool value;
            if(TryGetValue("HasTwoMagnets", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Maximum valid temperature value or positive null if no bounds are defined[Default=null()]
        /// </summary>
        public Quantity MaxTemperature
        {
          get
          {
            Quantity value;
            // The Quantity carries its own unit, so callers read the unit from the value rather
            // than assuming Celsius.
            if(TryGetValue("MaxTemperature", out value))
              return value;

            // When no bound is stored, the getter returns plain null. Callers must treat null as
            // "no limit" on this side.
            return null;
          }
        }

        /// <summary>
        /// Minimum valid temperature value or negative null if no bounds are defined[Default=null()]
        /// </summary>
        public Quantity MinTemperature
        {
          get
          {
            Quantity value;
            if(TryGetValue("MinTemperature", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Temperature directly associated to Standby and Soak[Default=0.0C]
        /// </summary>
        public Quantity StandbyTemperature
        {
          get
          {
            Quantity value;
            if(TryGetValue("StandbyTemperature", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Expected temperature in current, StandBy, or Soak mode[Default=0.0C]
        /// </summary>
        public Quantity TemperatureSetpoint
        {
          get
          {
            Quantity value;
            if(TryGetValue("TemperatureSetpoint", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Temperature control in Standby [Default=(None)]
        /// </summary>
        public bool? StandbyTempControl
        {
          get
          {
            bool value;
            if(TryGetValue("StandbyTempControl", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Temperature of the device[Default=0.0C]
        /// </summary>
        public Quantity ActualTemperature
        {
          get
          {
            Quantity value;
            // Live reading, so each access may return a different value. Copy it once if several
            // checks must agree.
            if(TryGetValue("ActualTemperature", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Device error value.
        /// </summary>
        public int? DeviceError
        {
          get
          {
            int value;
            if(TryGetValue("DeviceError", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Device error name value.
        /// </summary>
        public string DeviceErrorName
        {
          get
          {
            string value;
            if(TryGetValue("DeviceErrorName", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Device state value. Startup=0 Disabled=1 Enabled=2 Error=3
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
          get
          {
            // DeviceState.ToString() gives the digits, so "2" parses to Enabled. A digit outside 0
            // to 3 still parses, without error, to an unnamed enum value. A missing DeviceState,
            // not yet read from the device, is reported as Startup.
            return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
          }
        }

        /// <summary>
        /// The numbers must stay equal to the state codes stored under DeviceState, because
        /// DeviceState_Enum maps by numeric value.
        /// </summary>
        public enum DeviceStateOptions : int
        {
          Startup = 0,
          Disabled = 1,
          Enabled = 2,
          Error = 3,//DEVICE_ERROR
        }

        /// <summary>
        /// Device state value. Startup=0 Disabled=1 Enabled=2 Error=3
        /// </summary>
        public int? DeviceState
        {
          get
          {
            int value;
            if(TryGetValue("DeviceState", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Device write map identifier value.
        /// </summary>
        public int? DeviceWriteMapId
        {
          get
          {
            int value;
            if(TryGetValue("DeviceWriteMapId", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Drawer Open Speed value[Default=0.0count/sec]
        /// </summary>
        public Quantity DrawerOpenSpeed
        {
          get
          {
            Quantity value;
            if(TryGetValue("DrawerOpenSpeed", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Drawer Open Current value[Default=0.0amp]
        /// </summary>
        public Quantity DrawerOpenCurrent
        {
          get
          {
            Quantity value;
            if(TryGetValue("DrawerOpenCurrent", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Drawer Close Speed value[Default=0.0count/sec]
        /// </summary>
        public Quantity DrawerCloseSpeed
        {
          get
          {
            Quantity value;
            if(TryGetValue("DrawerCloseSpeed", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Drawer Close Current value[Default=0.0amp]
        /// </summary>
        public Quantity DrawerCloseCurrent
        {
          get
          {
            Quantity value;
            if(TryGetValue("DrawerCloseCurrent", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Horizontal distance between strips value[Default=35.0count]
        /// </summary>
        public Quantity StripDistanceX
        {
          get
          {
            Quantity value;
            if(TryGetValue("StripDistanceX", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Magnet Approach Offset for Opening value[Default=(30.0 0.0 0.0)]
        /// </summary>
        public EuclideanVector MagnetApproachOffsetForOpening
        {
          get
          {
            EuclideanVector value;
            if(TryGetValue("MagnetApproachOffsetForOpening", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Magnet Approach Offset for Closing value[Default=(30.0 0.0 0.0)]
        /// </summary>
        public EuclideanVector MagnetApproachOffsetForClosing
        {
          get
          {
            EuclideanVector value;
            if(TryGetValue("MagnetApproachOffsetForClosing", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// readonly Peltier Temperature value[Default=0.0C]
        /// </summary>
        public Quantity PeltierTemperature
        {
          get
          {
            Quantity value;
            if(TryGetValue("PeltierTemperature", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// readonly Actual Current value[Default=0.0amp]
        /// </summary>
        public Quantity ActualCurrent
        {
          get
          {
            Quantity value;
            if(TryGetValue("ActualCurrent", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Fan Speed value[Default=0.0%]
        /// </summary>
        public Quantity FanSpeed
        {
          get
          {
            Quantity value;
            if(TryGetValue("FanSpeed", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Temperature Sensor Offset value[Default=0.0C]
        /// </summary>
        public Quantity TemperatureSensorOffset
        {
          get
          {
            Quantity value;
            if(TryGetValue("TemperatureSensorOffset", out value))
              return value;

            return null;
          }
        }

        /// <summary>
        /// Temperature Sensor Gain value[Default=0.0count/C]
        /// </summary>
        public double? TemperatureSensorGain
        {
          get
          {
            double value;
            // Returns a bare double with no unit attached, unlike the offset above, which is a
            // Quantity.
            if(TryGetValue("TemperatureSensorGain", out value))
              return value;

            return null;
          }
        }
        #endregion
    }
}
#endregion
