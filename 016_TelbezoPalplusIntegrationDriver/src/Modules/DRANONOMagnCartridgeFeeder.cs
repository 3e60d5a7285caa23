/*
 * Exposes a cartridge feeder axis module as typed, read-only properties over values held by the
 * DynamicModule base. Every getter asks the base TryGetValue for one fixed key and turns a failed
 * lookup into null, so null means "not found" rather than zero or false. DeviceError and
 * DeviceState also get enum views, built by formatting the integer as text and parsing it back
 * with Enum.Parse. The class declares no fields and no setters, so all state lives in the base.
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
    /// TypeName below returns this same string, and Metadata reads this attribute back by
    /// reflection.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "DRANONOMagnCartridgeFeederDescription")]
    public class DRANONOMagnCartridgeFeeder : DynamicModule
    {
        /// <summary>
        /// Internal, so only code in this assembly can create instances; the body is empty, so a
        /// new instance holds only what DynamicModule starts with.
        /// </summary>
        internal DRANONOMagnCartridgeFeeder()
        {
        }

        public static string TypeName { get { return "DRANONOMagnCartridgeFeederDescription"; } }

        /// <summary>
        /// Reflects on every access with no caching. Inherit is false, so only an attribute placed
        /// on this exact class counts, and First throws InvalidOperationException if there is none.
        /// </summary>
        static DriverModelObjectAttribute Metadata { get { return typeof(DRANONOMagnCartridgeFeeder).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        public DeviceErrorOptions DeviceError_Enum
        {
            get
            {
                // Converts by text: a DeviceError of 3 is formatted as "3" and parsed to
                // I2tLimitMotorOrDrive. A code with no name here, such as 29, still parses and
                // prints as 29.
                return (DeviceErrorOptions)Enum.Parse(typeof(DeviceErrorOptions), DeviceError.ToString());
            }
        }

        /// <summary>
        /// Matched by number alone, so renaming a member changes only its text, while changing a
        /// number changes which code maps to it. Values run from 0 to 27 with no gap, then jump to
        /// 128.
        /// </summary>
        public enum DeviceErrorOptions
        {
            None = 0,

            PllNotLocked = 1,

            ComputingTime = 2,

            I2tLimitMotorOrDrive = 3,

            CurrentLimitMotorOrDrive = 4,

            BridgeVoltageOutOfRange = 5,

            BridgeOverCurrentLimit = 6,

            /// <summary>
            /// Shares 6 with BridgeOverCurrentLimit, so both names are one value: both compare
            /// equal to a parsed 6, a switch cannot use both as case labels, and which name
            /// ToString gives for 6 is not fixed.
            /// </summary>
            OverCurrentOrMidVoltageError = 6,

            TemperatureLimit = 7,

            VoltageOutOfRange = 8,

            ExternalError = 9,

            NoValidTamaCodeAvailable = 10,

            InvalidPersistentParameters = 11,

            TamaOutOfMemory = 12,

            TamaDivisionByZero = 13,

            TamaNullReference = 14,

            TamaIndexOutOfRange = 15,

            TamaCorruptedState = 16,

            MonitorIsNotRunning = 17,

            InvalidEepromData = 18,

            EepromWriteOperationFailed = 19,

            SafeTorqueOffActiveWarning = 20,

            SafeTorqueOffInconsistent = 21,

            SafeTorqueOffStartupTestFailure = 22,

            SafeTorqueOffPulseTestFailure = 23,

            SafeTorqueOffTemperatureLimit = 24,

            PhaseShort = 25,

            MidVoltageOutOfRange = 26,

            PowerLinesNotOk = 27,

            EncoderMagneticLevelOutOfRange = 128,

        }

        /// <summary>
        /// A failed lookup gives null rather than 0, so a 0 here was actually read and maps to
        /// None.
        /// </summary>
        public int? DeviceError { get { int value_; if (TryGetValue("DeviceError", out value_)) return value_; else return null; } }

        /// <summary>
        /// Read under its own key, not taken from DeviceErrorOptions, so this text can differ from
        /// the name DeviceError_Enum gives.
        /// </summary>
        public string DeviceErrorName { get { string value_; if (TryGetValue("DeviceErrorName", out value_)) return value_; else return null; } }

        /// <summary>
        /// Startup when DeviceState is null, not yet read from the device. Undefined integers still
        /// parse to unnamed values.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // For example, a DeviceState of 3 becomes "3" and parses to Error.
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
        /// DeviceState_Enum maps a null here to Startup, which is also the name of 0, so the enum
        /// alone cannot tell a read 0 from a failed lookup.
        /// </summary>
        public int? DeviceState { get { int value_; if (TryGetValue("DeviceState", out value_)) return value_; else return null; } }

        public int? DeviceWriteMapId { get { int value_; if (TryGetValue("DeviceWriteMapId", out value_)) return value_; else return null; } }

        /// <summary>
        /// Returning null compiles here, so Quantity is a reference type and a failed lookup yields
        /// null directly; the same holds for every Quantity getter in this class.
        /// </summary>
        public Quantity DynRedFactor { get { Quantity value_; if (TryGetValue("DynRedFactor", out value_)) return value_; else return null; } }

        public bool? IsCalibrated { get { bool value_; if (TryGetValue("IsCalibrated", out value_)) return value_; else return null; } }

        public bool? IsHomed { get { bool value_; if (TryGetValue("IsHomed", out value_)) return value_; else return null; } }

        public Quantity ActualPosition { get { Quantity value_; if (TryGetValue("ActualPosition", out value_)) return value_; else return null; } }

        public Quantity PositionErrorLimit { get { Quantity value_; if (TryGetValue("PositionErrorLimit", out value_)) return value_; else return null; } }

        public Quantity ReferencePosition { get { Quantity value_; if (TryGetValue("ReferencePosition", out value_)) return value_; else return null; } }

        public Quantity EncoderIndexPosition { get { Quantity value_; if (TryGetValue("EncoderIndexPosition", out value_)) return value_; else return null; } }

        public Quantity CollRetrDist { get { Quantity value_; if (TryGetValue("CollRetrDist", out value_)) return value_; else return null; } }

        public Quantity CollRetrVel { get { Quantity value_; if (TryGetValue("CollRetrVel", out value_)) return value_; else return null; } }

        public Quantity AxisLength { get { Quantity value_; if (TryGetValue("AxisLength", out value_)) return value_; else return null; } }

        /// <summary>
        /// Only the stored flag is returned; nothing in this class compares ActualPosition with
        /// UpperAxisLimit or LowerAxisLimit.
        /// </summary>
        public bool? CheckAxisLimit { get { bool value_; if (TryGetValue("CheckAxisLimit", out value_)) return value_; else return null; } }

        public Quantity VelocityMax { get { Quantity value_; if (TryGetValue("VelocityMax", out value_)) return value_; else return null; } }

        public Quantity AccelerationMax { get { Quantity value_; if (TryGetValue("AccelerationMax", out value_)) return value_; else return null; } }

        public Quantity DecelerationMax { get { Quantity value_; if (TryGetValue("DecelerationMax", out value_)) return value_; else return null; } }

        public Quantity JerkMax { get { Quantity value_; if (TryGetValue("JerkMax", out value_)) return value_; else return null; } }

        public Quantity HomeDetCurr { get { Quantity value_; if (TryGetValue("HomeDetCurr", out value_)) return value_; else return null; } }

        public Quantity HomeSpd { get { Quantity value_; if (TryGetValue("HomeSpd", out value_)) return value_; else return null; } }

        /// <summary>
        /// Plain double factors; no member of this class applies them to ActualPosition,
        /// VelocityMax or any other value.
        /// </summary>
        public double? GearTransmissionRatio { get { double value_; if (TryGetValue("GearTransmissionRatio", out value_)) return value_; else return null; } }

        public double? LengthConversionFactor { get { double value_; if (TryGetValue("LengthConversionFactor", out value_)) return value_; else return null; } }

        public double? VelocityConversionFactor { get { double value_; if (TryGetValue("VelocityConversionFactor", out value_)) return value_; else return null; } }

        public double? AccelerationConversionFactor { get { double value_; if (TryGetValue("AccelerationConversionFactor", out value_)) return value_; else return null; } }

        public double? JerkConversionFactor { get { double value_; if (TryGetValue("JerkConversionFactor", out value_)) return value_; else return null; } }

        public Quantity IdxToEdgeTol { get { Quantity value_; if (TryGetValue("IdxToEdgeTol", out value_)) return value_; else return null; } }

        public Quantity UpperAxisLimit { get { Quantity value_; if (TryGetValue("UpperAxisLimit", out value_)) return value_; else return null; } }

        public Quantity LowerAxisLimit { get { Quantity value_; if (TryGetValue("LowerAxisLimit", out value_)) return value_; else return null; } }

        public Quantity LoadPosition { get { Quantity value_; if (TryGetValue("LoadPosition", out value_)) return value_; else return null; } }

        public Quantity MotionFactor { get { Quantity value_; if (TryGetValue("MotionFactor", out value_)) return value_; else return null; } }

    }
}
