using System;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza obiekt <see cref="DynamicModule"/> modułu odpowiedzialnego za sterowanie mieszadłem.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "HeatexStirrerDriveDescription")]
    internal class HeatexStirrerDrive : DynamicModule
    {
        #region Pola statyczne

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute. Metadata
            // reads that attribute, so change both together.
            get { return "HeatexStirrerDriveDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is valid because the attribute is declared on this class. Inherited
                // attributes are not searched.
                return (DriverModelObjectAttribute)typeof(HeatexStirrerDrive)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor obiektu definiowanego przez DeviceSetup sterujący mieszadłem.
        /// </summary>       
        internal HeatexStirrerDrive()
        {
        }

        #endregion

        #region Properties

        #region StirrerDriveState

        /// <summary>
        /// Kod błędu pochodzący od urządzenia. Robot w zależności od powagi błędu podejmie różnego rodzaju akcje.
        /// </summary>
        public int? DeviceError
        {
            get
            {
                int var;

                // A null result means no code was read, which is not the same as a code of zero.
                if (TryGetValue("DeviceError", out var))
                {
                    return var;
                }

                return null;
            }
        }

        /// <summary>
        /// Opis kodu błędu. 
        /// </summary>
        public string DeviceErrorName
        {
            get
            {
                string var;

                // Returns null when the lookup fails. It is read as its own key, independent of
                // DeviceError.
                if (TryGetValue("DeviceErrorName", out var))
                {
                    return var;
                }

                return null;
            }
        }

        /// <summary>
        /// Identyfikator stanu driver sterowania mieszadłem.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            // A null DeviceState, not yet read from the device, is reported as Startup. Numbers
            // outside 0..3 parse to undefined enum values without error.
            get { return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup; }
        }

        /// <summary>
        /// Identyfikator stanu driver sterowania mieszadłem.
        /// </summary>
        public int? DeviceState
        {
            get
            {
                int var;

                if (TryGetValue("DeviceState", out var))
                {
                    return var;
                }

                return null;
            }
        }

        /// <summary>
        /// Save map selector for write functions. 
        /// </summary>
        public int? DeviceWriteMapId
        {
            get
            {
                int var;

                // Returns null when no write map selector is configured.
                if (TryGetValue("DeviceWriteMapId", out var))
                {
                    return var;
                }

                return null;
            }
        }

        #endregion 
        #region StirrerDrive


        /// <summary>
        /// Dynamic reduction factor (0..1000 µSteps/s)
        /// </summary>
        public Quantity DynRedFactor
        {
            get
            {
                Quantity var;
                // The documented range is 0 to 1000 µSteps/s. The getter does not clamp the value.
                return TryGetValue("DynRedFactor", out var) ? var : null;
            }
        }

        /// <summary>
        /// Value for the calibration status 
        /// </summary>
        public bool? IsCalibrated
        {
            get
            {
                bool var;
                // A null result means the status is unknown, which is not the same as
                // uncalibrated.
                if (TryGetValue("IsCalibrated", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Value for the homing status 
        /// </summary>
        public bool? IsHomed
        {
            get
            {
                bool var;
                // A null result means the status is unknown, which is not the same as not homed.
                if (TryGetValue("IsHomed", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Actual position coordinates 
        /// </summary>
        public Quantity ActualPosition
        {
            get
            {
                Quantity var;
                return TryGetValue("ActualPosition", out var) ? var : null;
            }
        }

        /// <summary>
        /// Transmission ratio of the axis gear. 
        /// </summary>
        public double? GearTransmissionRatio
        {
            get
            {
                double var;
                // Returns null when the lookup fails, so callers must not assume a ratio of 1.
                if (TryGetValue("GearTransmissionRatio", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Conversion factor for length physical unit to µSteps. 
        /// </summary>
        public double? LengthConversionFactor
        {
            get
            {
                double var;
                // This multiplies a length in physical units to get µSteps. For example, 2 units
                // at a factor of 400 is 800 µSteps.
                if (TryGetValue("LengthConversionFactor", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Conversion factor for velocity physical unit to µSteps/s. 
        /// </summary>
        public double? VelocityConversionFactor
        {
            get
            {
                double var;
                // This multiplies a velocity to get µSteps/s. For example, 5 units/s at a factor
                // of 400 is 2000 µSteps/s.
                if (TryGetValue("VelocityConversionFactor", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Conversion factor for acceleration physical unit to µSteps/s2. 
        /// </summary>
        public double? AccelerationConversionFactor
        {
            get
            {
                double var;
                // This multiplies an acceleration to get µSteps/s². For example, 3 units/s² at a
                // factor of 400 is 1200 µSteps/s².
                if (TryGetValue("AccelerationConversionFactor", out var))
                {
                    return var;
                }
                return null;
            }
        }
        #endregion 


        #endregion

        #region Enumeratory

        /// <summary> 
        /// Identyfikator stanu driver sterujący mieszadłem.
        /// </summary>
        public enum DeviceStateOptions
        {
            /// <summary>
            /// Urządzenie zostało uruchomione.
            /// </summary>
            Startup = 0,

            /// <summary>
            /// Urządzenie jest wyłączone, robot nie może używać go do żadnych operacji.
            /// </summary>
            Disabled = 1,

            /// <summary>
            /// Urządzenie jest włączone.
            /// </summary>
            Enabled = 2,

            /// <summary>
            /// Wystąpił błąd fatalny na urządzeniu, uniemożliwiający prawidłowe sterowanie.
            /// </summary>
            Error = 3
        }

        #endregion
    }


}
