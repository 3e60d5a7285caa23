using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region MAIN

    /// <summary>
    /// A DynamicModule machine module representing the ToolControlDescription PlcObject.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, 
                       "ToolControlDescription")]
    public class ToolControl 
        : DynamicModule,
          IToolControl
    {
        /// <summary>
        /// Custom enumerator representing the state of the device.
        /// 
        /// Startup        - The device is in an unknown startup state, external action is required for the device to move to a different state.
        /// Disabled       - The device is in a off state, preventing normal operations from occuring and is waiting to move to the Enabled state.
        /// Enabled        - The device is powered and running in a normal operating state.
        /// Error          - The device is in an error state (though powered), that will require external action to return to the Enabled state.
        /// </summary>
        public enum DeviceStateOptions
        {
            /// <summary>
            /// The members take the implicit values 0 to 3, and DeviceState_Enum maps the integer
            /// read from the controller by that value. Keep this order and add no explicit values,
            /// or every reading will map to the wrong state.
            /// </summary>
            Startup,
            Disabled,
            Enabled,
            Error,
        }

        /// <summary>
        /// Custom enumerator representing the state of the tool.
        /// 
        /// Unknown                 - The information/status cannot be found. PLC malfunction.
        /// MountingInProgress      - The control is configuring the tool.
        /// MountingFailed          - The tool can be detected, but the control was unable to be configured for the tool.
        /// MountingSucceeded       - The tool has been properly identified and configured.
        /// </summary>
        public enum ToolMountingStateOptions
        {
            /// <summary>
            /// The implicit values 0 to 3 are what ToolMountingState_Enum matches against the
            /// integer the controller reports, so the order here is part of the mapping.
            /// </summary>
            Unknown,
            MountingInProgress,
            MountingFailed,
            MountingSucceeded,
        }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create instances with
        /// new.
        /// </summary>
        internal ToolControl()
        {
        }

        #region META

        /// <summary>
        /// Gets the type name of this module, which can be used when calling CreateModule on the Application Object.
        /// </summary>
        public static string TypeName
        {
            // This string must stay equal to the name in the DriverModelObject attribute above,
            // because both identify the same controller object.
            get { return "ToolControlDescription"; }
        }

        /// <summary>
        /// Fetches metadata from attributes.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            // Indexing [0] relies on the DriverModelObject attribute on this class. If that
            // attribute is removed, this throws IndexOutOfRangeException.
            get { return (DriverModelObjectAttribute)typeof(ToolControl).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; }
        }
        #endregion

        /// <summary>
        /// This method gets boolean - tool attached without eeprom access - tbd future expansions
        /// </summary>
        public bool? ToolNotIdentified
        {
            get
            {
                bool val;
                // Like every reading below, this returns null when no value of the requested type
                // is available, rather than throwing or returning a default.
                if (TryGetValue("ToolNotIdentified", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets boolean - tool attached with eeprom access - tbd future expansions
        /// </summary>
        public bool? ToolEepromAccess
        {
            get
            {
                bool val;
                if (TryGetValue("ToolEepromAccess", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets boolean - tool attached or is not - always true, legacy
        /// </summary>
        public bool? ToolPresent
        {
            get
            {
                bool val;
                if (TryGetValue("ToolPresent", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets boolean for using a smart tool interface -  basically tool with RSI support
        /// </summary>
        public bool? HasSmartInterface
        {
            get
            {
                bool val;
                if (TryGetValue("HasSmartInterface", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets enumerated toll state: Unknown, mount in process, failed, succeeded
        /// </summary>
        public ToolMountingStateOptions ToolMountingState_Enum
        {
            get
            {
                // This round-trips through a string. A null ToolMountingState is reported as
                // Unknown, since no status could be found. A numeric string is
                // accepted even when it names no member, so a reported 7 comes back as
                // (ToolMountingStateOptions)7 with no error.
                if (!ToolMountingState.HasValue)
                {
                    return ToolMountingStateOptions.Unknown;
                }
                return (ToolMountingStateOptions)Enum.Parse(typeof(ToolMountingStateOptions), ToolMountingState.ToString());
            }
        }

        /// <summary>
        /// This method gets integer value of enumerated tool mounting state: Unknown, mount in process, failed, succeeded
        /// </summary>
        public int? ToolMountingState
        {
            get
            {
                int val;
                // The reading is nullable so callers can tell a missing value apart from 0, which
                // means Unknown.
                if (TryGetValue("ToolMountingState", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets integer value of device error buffer
        /// </summary>
        public int? DeviceError
        {
            get
            {
                int val;
                if (TryGetValue("DeviceError", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets device read buffer error name string
        /// </summary>
        public string DeviceErrorName
        {
            get
            {
                string val;
                if (TryGetValue("DeviceErrorName", out val))
                {
                    return val;
                }
                return null;
            }
        }

       /// <summary>
        /// This method gets enumerated device state:  startup, disabled, enabled, error
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // This is the same string round-trip as ToolMountingState_Enum. A missing
                // DeviceState, not yet read from the device, is reported as Startup, and an
                // integer outside 0 to 3 passes through as an undefined enum value.
                return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
            }
        }

        /// <summary>
        /// This method gets integer value device state:  startup, disabled, enabled, error
        /// </summary>
        public int? DeviceState
        {
            get
            {
                int val;
                // A null result means no reading is available. It does not mean Startup, even
                // though Startup is 0.
                if (TryGetValue("DeviceState", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets device read buffer ID
        /// </summary>
        public int? DeviceWriteMapId
        {
            get
            {
                int val;
                if (TryGetValue("DeviceWriteMapId", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets boolean - hall sensor covered (tool input/tool joints closed (True) ) - or not covered (False).  
        /// All tools have HallSensor function - if not attached, they are not covered.  
        /// Basically set true for coupling (coupling produces reading
        /// </summary>
        public bool? HallSensorCovered
        {
            get
            {
                bool val;
                if (TryGetValue("HallSensorCovered", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets tool write buffer Id
        /// </summary>
        public int? ToolWriteMapId
        {
            get
            {
                int val;
                if (TryGetValue("ToolWriteMapId", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets device couple (sense)  count - minus 1 - number of couplings operator has to do for  attached tool .  
        /// Gets amount of couplings required left to sense the second time (adding write)  
        /// and make (1) a successful coupling dated sensed (read, resistance)- written (write) (only once) - happens after first coupling, and until the operator does re-write (second) coupling - see coupling count writethings
        /// </summary>
        public int? CouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("CouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        #region OBSOLETE, dont use

        /// <summary>
        /// From PwmOut1 to PwmAV4, each reading returns null when no Quantity value is available
        /// for its name.
        /// </summary>
        public Quantity PwmOut1
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmOut1", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmAV1
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmAV1", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmOut2
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmOut2", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmAV2
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmAV2", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmOut3
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmOut3", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmAV3
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmAV3", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmOut4
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmOut4", out val))
                {
                    return val;
                }
                return null;
            }
        }

        public Quantity PwmAV4
        {
            get
            {
                Quantity val;
                if (TryGetValue("PwmAV4", out val))
                {
                    return val;
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// This method gets current coupling count
        /// </summary>
        public int? ToolCouplingCount
        {
            // The coupling counts and their maximums are read separately. Any comparison between
            // them has to handle either side being null.
            get
            {
                int val;
                if (TryGetValue("ToolCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets maximum coupling count
        /// </summary>
        public int? MaxToolCouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("MaxToolCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets NDLGD coupling count
        /// </summary>
        public int? NdlgdCouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("NdlgdCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets maximum NDLGD coupling count
        /// </summary>
        public int? MaxNdlgdCouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("MaxNdlgdCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets NDLGD plunger coupling count
        /// </summary>
        public int? PlungerCouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("PlungerCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets maximum NDLGD plunger coupling count
        /// </summary>
        public int? MaxPlungerCouplingCount
        {
            get
            {
                int val;
                if (TryGetValue("MaxPlungerCouplingCount", out val))
                {
                    return val;
                }
                return null;
            }
        }

        /// <summary>
        /// This method gets coupling count warning level
        /// </summary>
        public Quantity CouplingCountWarningLevel
        {
            get
            {
                Quantity val;
                // This is a Quantity rather than an int, so it cannot be compared directly with
                // the integer counts above.
                if (TryGetValue("CouplingCountWarningLevel", out val))
                {
                    return val;
                }
                return null;
            }
        }
  }
    #endregion
}
