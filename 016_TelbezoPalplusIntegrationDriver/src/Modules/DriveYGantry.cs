/*
 * Exposes the attributes of a DriveYGantryDescription module as typed, read-only properties over
 * the value store of its DynamicModule base. Every property getter calls the inherited TryGetValue
 * with a literal key spelled like the property name. It returns the value that call yields, or
 * null when the call returns false, so a caller can tell an absent attribute from a 0 or false.
 * The model type name is written twice, in the class attribute and in TypeName, and the two must
 * agree. DeviceState_Enum is the one derived value; it turns the numeric DeviceState into a
 * DeviceStateOptions member, and the class writes nothing back.
 */
using System;
using System.Reflection;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Entities;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region Custom Model Extensions

    /// <summary>
    /// This string binds the class to its model type and must equal what TypeName returns. Changing
    /// one without the other leaves the attribute and the property naming different types.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "DriveYGantryDescription")]
    internal class DriveYGantry : DynamicModule
    {
        #region Constructors

#pragma warning disable 1591 // No comment block for default constructor
        /// <summary>
        /// Internal and parameterless, so only code in this assembly can create the module. The
        /// body is empty, so any setup comes from the DynamicModule constructor.
        /// </summary>
        internal DriveYGantry() { }
#pragma warning restore 1591 // No comment block for default constructor

        #endregion


        #region Type Overrides

        /// <summary>
        /// Gets The DriveYGantry type name defined in the Adapter's model definition.
        /// </summary>
        /// <returns>"DriveYGantryDescription"</returns>
        public static new string TypeName
        {
            // The new modifier hides an inherited member of the same name. Code that reads
            // TypeName through the base type gets the base member, not this string.
            get { return "DriveYGantryDescription"; }
        }

        /// <summary>
        /// Reads the DriverModelObject attribute back by reflection; passing false skips attributes
        /// on base classes. Element 0 is taken without a length check, so this relies on the
        /// attribute above the class staying in place. If that attribute were removed, the getter
        /// would throw IndexOutOfRangeException.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(DriveYGantry).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        #endregion

        #region Extended Attributes

        /// <summary>
        /// Null means TryGetValue returned false for the key. An error code of 0 comes back as 0,
        /// not null, so callers must test HasValue rather than compare with 0.
        /// </summary>
        public int? DeviceError
        {
            get
            {
                int value;
                if (TryGetValue("DeviceError", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Same lookup as DeviceError, with a string result. String is already nullable, so no
        /// wrapper is needed and null comes from the fallback branch.
        /// </summary>
        public string DeviceErrorName
        {
            get
            {
                string value;
                if (TryGetValue("DeviceErrorName", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// The members take the implicit values 0 to 3 in declaration order: Startup 0, Disabled 1,
        /// Enabled 2, Error 3. DeviceState_Enum maps raw numbers by these values, so inserting or
        /// reordering members changes what every device number means.
        /// </summary>
        public enum DeviceStateOptions
        {
            Startup,
            Disabled,
            Enabled,
            Error
        }
        /// <summary>
        /// Derived rather than stored: each read goes through the DeviceState getter again, so the
        /// result follows whatever value the base store holds at that moment.
        /// </summary>
        public DeviceStateOptions DeviceState_Enum
        {
            get
            {
                // The number is converted to text and parsed back. A value of 2 becomes "2" and
                // then Enabled. A number outside 0 to 3 still parses, but to an unnamed member
                // rather than failing. When DeviceState is absent, not yet read from the device,
                // this is Startup.
                return DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()) : DeviceStateOptions.Startup;
            }
        }

        /// <summary>
        /// Raw number behind DeviceState_Enum. A missing value and a stored 0 both come out of
        /// DeviceState_Enum as Startup, and only this property tells them apart.
        /// </summary>
        public int? DeviceState
        {
            get
            {
                int value;
                if (TryGetValue("DeviceState", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// The key literal is independent of the property name. Renaming the property does not
        /// rename the key, and a mistyped key makes the getter return null.
        /// </summary>
        public int? DeviceWriteMapId
        {
            get
            {
                int value;
                if (TryGetValue("DeviceWriteMapId", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Quantity getters return null from the fallback branch, so Quantity must accept null.
        /// Callers have to null-check before using the value.
        /// </summary>
        public Quantity DynRedFactor
        {
            get
            {
                Quantity value;
                if (TryGetValue("DynRedFactor", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Three states: true, false, or null when the key is absent. A test such as IsCalibrated
        /// == true treats absent the same as false.
        /// </summary>
        public bool? IsCalibrated
        {
            get
            {
                bool value;
                if (TryGetValue("IsCalibrated", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Same three-state pattern as IsCalibrated. A missing key reads as null, not false.
        /// </summary>
        public bool? IsHomed
        {
            get
            {
                bool value;
                if (TryGetValue("IsHomed", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Returned exactly as the base store yields it. This class does no unit conversion and no
        /// comparison against the axis limits.
        /// </summary>
        public Quantity ActualPosition
        {
            get
            {
                Quantity value;
                if (TryGetValue("ActualPosition", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity PositionErrorLimit
        {
            get
            {
                Quantity value;
                if (TryGetValue("PositionErrorLimit", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity ReferencePosition
        {
            get
            {
                Quantity value;
                if (TryGetValue("ReferencePosition", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity EncoderIndexPosition
        {
            get
            {
                Quantity value;
                if (TryGetValue("EncoderIndexPosition", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Read independently of CollRetrVel; a module may hold one of the pair and not the other.
        /// </summary>
        public Quantity CollRetrDist
        {
            get
            {
                Quantity value;
                if (TryGetValue("CollRetrDist", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity CollRetrVel
        {
            get
            {
                Quantity value;
                if (TryGetValue("CollRetrVel", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Returned as stored. Nothing here compares it with LowerAxisLimit or UpperAxisLimit.
        /// </summary>
        public Quantity AxisLength
        {
            get
            {
                Quantity value;
                if (TryGetValue("AxisLength", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// A flag read like IsHomed. This class reads the limits it refers to but never applies
        /// them itself.
        /// </summary>
        public bool? CheckAxisLimit
        {
            get
            {
                bool value;
                if (TryGetValue("CheckAxisLimit", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// VelocityMax through JerkMax are four separate lookups. Each can be null on its own, so a
        /// caller needing all four must check each one.
        /// </summary>
        public Quantity VelocityMax
        {
            get
            {
                Quantity value;
                if (TryGetValue("VelocityMax", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity AccelerationMax
        {
            get
            {
                Quantity value;
                if (TryGetValue("AccelerationMax", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity DecelerationMax
        {
            get
            {
                Quantity value;
                if (TryGetValue("DecelerationMax", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity JerkMax
        {
            get
            {
                Quantity value;
                if (TryGetValue("JerkMax", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity HomeDetCurr
        {
            get
            {
                Quantity value;
                if (TryGetValue("HomeDetCurr", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity HomeSpd
        {
            get
            {
                Quantity value;
                if (TryGetValue("HomeSpd", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// The ratio and the conversion factors below come back as plain doubles. This class
        /// applies none of them to the Quantity values, so any scaling is left to the code that
        /// reads them.
        /// </summary>
        public double? GearTransmissionRatio
        {
            get
            {
                double value;
                if (TryGetValue("GearTransmissionRatio", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public double? LengthConversionFactor
        {
            get
            {
                double value;
                if (TryGetValue("LengthConversionFactor", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public double? VelocityConversionFactor
        {
            get
            {
                double value;
                if (TryGetValue("VelocityConversionFactor", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public double? AccelerationConversionFactor
        {
            get
            {
                double value;
                if (TryGetValue("AccelerationConversionFactor", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public double? JerkConversionFactor
        {
            get
            {
                double value;
                if (TryGetValue("JerkConversionFactor", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity IdxToEdgeTol
        {
            get
            {
                Quantity value;
                if (TryGetValue("IdxToEdgeTol", out value))
                {
                    return value;
                }
                return null;
            }
        }

        /// <summary>
        /// Each axis limit is returned as stored. This class checks neither that LowerAxisLimit is
        /// below UpperAxisLimit nor that they fit AxisLength.
        /// </summary>
        public Quantity LowerAxisLimit
        {
            get
            {
                Quantity value;
                if (TryGetValue("LowerAxisLimit", out value))
                {
                    return value;
                }
                return null;
            }
        }

        public Quantity UpperAxisLimit
        {
            get
            {
                Quantity value;
                if (TryGetValue("UpperAxisLimit", out value))
                {
                    return value;
                }
                return null;
            }
        }

        #endregion
    }

    #endregion
}
