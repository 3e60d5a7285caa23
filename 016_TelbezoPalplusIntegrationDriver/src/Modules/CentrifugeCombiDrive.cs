/*
 * Exposes a combined drive module's state, homing and calibration flags, positions, motion limits
 * and conversion factors as read-only typed properties over DynamicModule. Every getter passes one
 * key named like the property to the inherited TryGetValue and returns null when that call reports
 * false. DeviceState_Enum is the one derived value, turning DeviceState into DeviceStateOptions.
 * No values are cached or related to one another, so each read is an independent lookup.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules
{
    using System;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
    using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

    /// <summary>
    /// Internal type registered as a Module under the description string that TypeName also
    /// returns; Metadata needs this attribute to stay on the class.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "CentrifugeCombiDriveDescription")]
    internal class CentrifugeCombiDrive : DynamicModule
    {
        /// <summary>
        /// Constructible only from inside this assembly; the class has no fields, so every value
        /// comes through the base class.
        /// </summary>
        internal CentrifugeCombiDrive()
        {
        }

        public static String TypeName
        {
            get
            {
                return "CentrifugeCombiDriveDescription";
            }
        }

        /// <summary>
        /// Separate keys for the error number and its name, so a number can be read while the name
        /// is still null.
        /// </summary>
        public int? DeviceError
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceError", out value))
                    return value;
                else
                    return null;
            }
        }

        public String DeviceErrorName
        {
            get
            {
                String value;
                if (this.TryGetValue("DeviceErrorName", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Its own nested type with four named values, separate from the other modules'
        /// DeviceStateOptions.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup = 0,
            Disabled = 1,
            Enabled = 2,
            Error = 3,
        }

        /// <summary>
        /// Startup if DeviceState is absent, not yet read from the device. Numbers outside 0 to 3
        /// parse without error into unnamed values, so check Enum.IsDefined where that matters.
        /// </summary>
        public CentrifugeCombiDrive.DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // Formats the number as text and parses it, so a stored 2 becomes "2" and then
                // Enabled, while a stored 0 and a missing value both end as Startup. DeviceState
                // is read twice on this line.
                return this.DeviceState.HasValue ? (CentrifugeCombiDrive.DeviceStateOptions)Enum.Parse(typeof(CentrifugeCombiDrive.DeviceStateOptions), this.DeviceState.ToString()) : CentrifugeCombiDrive.DeviceStateOptions.Startup;
            }
        }

        public int? DeviceState
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceState", out value))
                    return value;
                else
                    return null;
            }
        }

        public int? DeviceWriteMapId
        {
            get
            {
                Int32 value;
                if (this.TryGetValue("DeviceWriteMapId", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Returned as the stored Quantity or null; no scaling happens in this class.
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity DynRedFactor
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("DynRedFactor", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Nullable flags: null means the key was not found, which differs from a stored false.
        /// </summary>
        public Boolean? IsCalibrated
        {
            get
            {
                Boolean value;
                if (this.TryGetValue("IsCalibrated", out value))
                    return value;
                else
                    return null;
            }
        }

        public Boolean? IsHomed
        {
            get
            {
                Boolean value;
                if (this.TryGetValue("IsHomed", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// The position and the limits that follow are passed through as stored Quantity objects;
        /// none of them is combined with the conversion factors here.
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualPosition
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ActualPosition", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity VelocityMax
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("VelocityMax", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity AccelerationMax
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("AccelerationMax", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity DecelerationMax
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("DecelerationMax", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity JerkMax
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("JerkMax", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// The out variable is a Double, returned as double?, so an absent factor reads as null
        /// rather than as a neutral 1.
        /// </summary>
        public double? LengthConversionFactor
        {
            get
            {
                Double value;
                if (this.TryGetValue("LengthConversionFactor", out value))
                    return (Double) value;
                else
                    return null;
            }
        }

        public double? AccelerationConversionFactor
        {
            get
            {
                Double value;
                if (this.TryGetValue("AccelerationConversionFactor", out value))
                    return (Double) value;
                else
                    return null;
            }
        }

        public double? JerkConversionFactor
        {
            get
            {
                Double value;
                if (this.TryGetValue("JerkConversionFactor", out value))
                    return (Double) value;
                else
                    return null;
            }
        }

        public double? VelocityConversionFactor
        {
            get
            {
                Double value;
                if (this.TryGetValue("VelocityConversionFactor", out value))
                    return (Double) value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Read under the same key name as the centrifuge modules' ActualSpeed, but through this
        /// drive object's own lookup.
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ActualSpeed
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ActualSpeed", out value))
                    return value;
                else
                    return null;
            }
        }

        public Telbezo.Palplus.Integration.Driver.Entities.Quantity HomeSpd
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("HomeSpd", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// A double? ratio that is null when absent, so scaling by it requires handling null first.
        /// </summary>
        public double? GearTransmissionRatio
        {
            get
            {
                Double value;
                if (this.TryGetValue("GearTransmissionRatio", out value))
                    return (Double) value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Read on its own; nothing here checks IsHomed before returning it.
        /// </summary>
        public Telbezo.Palplus.Integration.Driver.Entities.Quantity ReferencePosition
        {
            get
            {
                Telbezo.Palplus.Integration.Driver.Entities.Quantity value;
                if (this.TryGetValue("ReferencePosition", out value))
                    return value;
                else
                    return null;
            }
        }

        /// <summary>
        /// Takes the first DriverModelObject attribute declared directly on this class, since
        /// inherit is false; without it the [0] index throws.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                return typeof(CentrifugeCombiDrive).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

    }
}
