using System;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Objects;
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza obiekt <see cref="DynamicModule"/> modułu odpowiedzialnego za sterowanie grzałką.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "HeatexStirrerHeaterDescription")]
    internal class HeatexStirrerHeater : DynamicModule, ITemperatureControl
    {
        #region Pola statyczne

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute. Metadata
            // reads that attribute, so change both together.
            get { return "HeatexStirrerHeaterDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is valid because the attribute is declared on this class. Inherited
                // attributes are not searched.
                return (DriverModelObjectAttribute)typeof(HeatexStirrerHeater)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor obiektu definiowanego przez DeviceSetup sterujący grzałką.
        /// </summary>
        internal HeatexStirrerHeater()
        {
        }

        #endregion

        #region Właściwości

        /// <summary>
        /// Maksymalna temperatura sterowania od urządzenia. 
        /// </summary>
        public Quantity MaxTemperature
        {
            get
            {
                Quantity var;
                // Returns null when the lookup fails. Together with MinTemperature it bounds the
                // accepted setpoints.
                return TryGetValue("MaxTemperature", out var) ? var : null;
            }
        }

        /// <summary>
        /// Minimalna temperatura sterowania od urządzenia. 
        /// </summary>
        public Quantity MinTemperature
        {
            get
            {
                Quantity var;
                return TryGetValue("MinTemperature", out var) ? var : null;
            }
        }

        /// <summary>
        /// Temperatura standby.
        /// </summary>
        public Quantity StandbyTemperature
        {
            get
            {
                Quantity var;
                return TryGetValue("StandbyTemperature", out var) ? var : null;
            }
        }

        /// <summary>
        /// Zadana temperatura na powierzchni/urządzeniu.
        /// </summary>
        public Quantity TemperatureSetpoint
        {
            get
            {
                Quantity var;
                // This is the requested target, distinct from the measured ActualTemperature.
                return TryGetValue("TemperatureSetpoint", out var) ? var : null;
            }
        }

        /// <summary>
        /// Informuje, czy w trybie standby będzie używana regulacja temperatury. 
        /// </summary>
        public bool? StandbyTempControl
        {
            get
            {
                bool var;
                // The nullable result keeps three cases apart: not configured (null), off (false)
                // and on (true).
                if (TryGetValue("StandbyTempControl", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Aktualna temperatura na powierzchni/urządzeniu.
        /// </summary>
        public Quantity ActualTemperature
        {
            get
            {
                Quantity var;
                return TryGetValue("ActualTemperature", out var) ? var : null;
            }
        }

        #region TemperatureControllerState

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

                // Returns null when the lookup fails. It is read independently of DeviceError.
                if (TryGetValue("DeviceErrorName", out var))
                {
                    return var;
                }

                return null;
            }
        }

        /// <summary>
        /// Identyfikator stanu driver regulatora temperatury.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            // A null DeviceState, not yet read from the device, is reported as Startup. Numbers
            // outside 0..3 parse to undefined enum values without error.
            get { return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup; }
        }

        /// <summary>
        /// Identyfikator stanu driver regulatora temperatury.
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
        #region TemperatureController


        /// <summary>
        /// calibration value 1. (value in 12 bit, 0..4095) 
        /// </summary>
        public Quantity CalibrationTemperature1
        {
            get
            {
                Quantity var;
                // This is a raw 12-bit value in the range 0 to 4095, not a temperature in degrees.
                // It is not range-checked here.
                return TryGetValue("CalibrationTemperature1", out var) ? var : null;
            }
        }

        /// <summary>
        /// calibration value 2. (value in 12 bit, 0..4095) 
        /// </summary>
        public Quantity CalibrationTemperature2
        {
            get
            {
                Quantity var;
                // This is a raw 12-bit value in the range 0 to 4095, like CalibrationTemperature1.
                // It is not range-checked here.
                return TryGetValue("CalibrationTemperature2", out var) ? var : null;
            }
        }

        /// <summary>
        /// Temperature sensor offset 
        /// </summary> 
        public Quantity TemperatureSensorOffset
        {
            get
            {
                Quantity var;
                // Returns null when the lookup fails. It is the offset part of the sensor
                // correction, paired with TemperatureSensorGain.
                return TryGetValue("TemperatureSensorOffset", out var) ? var : null;
            }
        }

        /// <summary>
        /// Temperature sensor gain 
        /// </summary>
        public double? TemperatureSensorGain
        {
            get
            {
                double var;
                // This is a plain double because a gain has no unit. Returns null when the lookup
                // fails.
                if (TryGetValue("TemperatureSensorGain", out var))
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
        /// Identyfikator stanu driver sterujący grzałką.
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
