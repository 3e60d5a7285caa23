using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region MAIN

    /// <summary>
    /// A DynamicModule machine module representing the ToolControlGantryDescription PlcObject.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, 
                       "ToolControlGantryDescription")]
    public class ToolControlGantry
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
            /// The implicit values 0 to 3 are what DeviceState_Enum maps the controller integer
            /// onto, so keep this member order.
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
            /// ToolMountingState_Enum maps the reported integer by these implicit values 0 to 3, so
            /// the order is part of the mapping.
            /// </summary>
            Unknown,
            MountingInProgress,
            MountingFailed,
            MountingSucceeded,
        }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot instantiate this type.
        /// </summary>
        internal ToolControlGantry()
        {
        }

        #region META

        /// <summary>
        /// Gets the type name of this module, which can be used when calling CreateModule on the Application Object.
        /// </summary>
        public static string TypeName
        {
            // This string must stay identical to the name in the DriverModelObject attribute
            // above.
            get { return "ToolControlGantryDescription"; }
        }

        /// <summary>
        /// Fetches metadata from attributes.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { 
                // This throws IndexOutOfRangeException if the DriverModelObject attribute is
                // removed from this class.
                return (DriverModelObjectAttribute)typeof(ToolControlGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0]; 
            }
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
                // Every reading below returns null when no value of the expected type is
                // available.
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
                // Parsing goes through ToString. A null reading is reported as Unknown, since no
                // status could be found, while a value such as 7 parses into an undefined enum
                // member.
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
                // The reading is nullable so that "no value" can be told apart from 0, which means
                // Unknown.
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
                // This reports Startup when DeviceState is null, not yet read from the device, and
                // passes integers outside 0 to 3 through unchecked.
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
                // A null result means no reading is available, not the Startup state.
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
        /// Each PWM reading returns null when no Quantity value is available.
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
            // Current counts and their maximums are separate readings, and either one can be null
            // independently.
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
                // This is a Quantity rather than an int, so it is not directly comparable with the
                // integer counts.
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
