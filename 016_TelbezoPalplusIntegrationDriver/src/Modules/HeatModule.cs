using System;

using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Objects;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Odtwarza część <see cref="DynamicObject"/> modułu odpowiedzialnego za sterowanie powierzchnią grzejną.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "HeatModuleDescription")]
    public class HeatModule : DynamicModule, ITemperatureControl
    {

        #region Pola statyczne

        //-- powtórzenie z Metadata

        /// <summary>
        /// Nazwa odzwierciedlająca typ modułu w DM. 
        /// </summary>
        public static string TypeName
        {
            // This string must match the name given in the DriverModelObject attribute on this
            // class. Metadata reads that attribute, so change both together.
            get { return "HeatModuleDescription"; }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // The attribute is always declared on this class, so index 0 exists. The cast
                // holds because only DriverModelObjectAttribute instances are requested, and
                // inherited attributes are excluded.
                return (DriverModelObjectAttribute)typeof(HeatModule)
                    .GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0];
            }
        }

        #endregion


        #region Konstruktory

        /// <summary>
        /// Konstruktor obiektu definiowanego przez DeviceSetup sterujący powierzchnią grzejną.
        /// </summary>
        internal HeatModule()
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
                // Returns null when the model holds no MaxTemperature value of type Quantity, so
                // callers must check for null before comparing it against a setpoint.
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
                // Returns null when the lookup fails. Together with MaxTemperature it bounds the
                // temperatures the device accepts.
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
                // This is the requested target. ActualTemperature is the measured value, and the
                // two differ while the surface is heating or cooling.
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

                // A null result means no code was read. It is not the same as a reported code of
                // zero.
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

                // Returns null when the lookup fails. It is read as its own key, so it is not
                // guaranteed to match the DeviceError value.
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
            // A null DeviceState, not yet read from the device, is reported as Startup. A
            // number outside 0..3 still parses and gives an undefined enum value rather than an
            // error.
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
        /// Current limit of heat element
        /// Important: Only down 
        /// </summary> 
        public Quantity CurrentLimit
        {
            get
            {
                Quantity var;
                // The doc rule "only down" means the limit may only be lowered. The getter itself
                // never checks this.
                return TryGetValue("CurrentLimit", out var) ? var : null;
            }
        }

        /// <summary>
        /// Maximum positive or negative slope per second 
        /// </summary>
        public Quantity MaximumSlope
        {
            get
            {
                Quantity var;
                return TryGetValue("MaximumSlope", out var) ? var : null;
            }
        }

        /// <summary>
        /// Proportional gain value of PID controller 
        /// </summary>
        public double? PIDGain
        {
            get
            {
                double var;
                if (TryGetValue("PIDGain", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Integration time constant = PID integration time constant 
        /// </summary>
        public double? PIDITimeConst
        {
            get
            {
                double var;
                // Returns null when the lookup fails. Per the D-term guidance, PIDDTimeConst
                // should be 1/5 to 1/10 of this value, for example 10 to 20 for a value of 100.
                if (TryGetValue("PIDITimeConst", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Differential time constant = PID differential time constant 
        /// If this value is 0.0 then the controller does not calculate the difference in the calculation of the PID controller. 
        /// Values!= 0.0: The differential time constant should make between 1/5 and 1/10 of the integration time constant. 
        /// </summary>
        public double? PIDDTimeConst
        {
            get
            {
                double var;
                // A value of 0.0 turns the differential term off. For example, an integration time
                // of 50 suggests a value between 5 and 10.
                if (TryGetValue("PIDDTimeConst", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Filter time constant = PID differential filter time for high pass 
        /// If the differential filter time is 0.0 then no filter will be used. 
        /// Values!= 0.0: The filter time constant has to be much smaller than the differential time constant, for example TDFilter = TD / 10 or smaller, depending on the process. 
        /// </summary> 
        public double? PIDDFilterTimeConst
        {
            get
            {
                double var;
                // A value of 0.0 means no filter is used. For example, with PIDDTimeConst = 10
                // this should be 1 or smaller.
                if (TryGetValue("PIDDFilterTimeConst", out var))
                {
                    return var;
                }
                return null;
            }
        }

        /// <summary>
        /// Temperature error limit to be reached to be within control quality 
        /// </summary> 
        public Quantity TemperatureErrorLimit
        {
            get
            {
                Quantity var;
                return TryGetValue("TemperatureErrorLimit", out var) ? var : null;
            }
        }

        /// <summary>
        /// The absolute integrator output limit 
        /// Note: If IntegratorOutputLimit = 0 then the integrator output is calculated internally as following: 
        /// max. integrator output limit = 1000 * (TPropBand2 - TPropBand1) 
        /// min. integrator output limit = -1000 * (TPropBand2 - TPropBand1) 
        /// Values != 0.0: The integrator output will be limited to +/- TIntegratorLmax 
        /// </summary>
        public Quantity IntegratorOutputLimit
        {
            get
            {
                Quantity var;
                // A value of 0 means the limit is derived internally. For example, band 2 − band 1
                // = 0.5 gives ±500.
                return TryGetValue("IntegratorOutputLimit", out var) ? var : null;
            }
        }

        /// <summary>
        /// The absolute controller output limit 
        /// Values != 0.0: : The controller output will be limited to +/- TCtrlLMax 
        /// </summary>
        public Quantity OutputLimit
        {
            get
            {
                Quantity var;
                // A nonzero value clamps the controller output to plus or minus this value.
                return TryGetValue("OutputLimit", out var) ? var : null;
            }
        }

        #endregion 


        #endregion


        #region Enumeraty

        /// <summary> 
        /// Identyfikator stanu driver sterujący powierzchnią grzejną.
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
