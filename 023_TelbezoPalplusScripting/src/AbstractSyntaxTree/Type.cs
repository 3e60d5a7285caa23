using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Data types are handled as plain strings. This class holds the type names and the rules for
    /// classification, compatibility, units and defaults.
    /// </summary>
    public class Type
    {
        #region DataType Tokens definition
        //
        // When you add a new token to this list, WXRE ensure 
        // by yourself that there are no conflicts on any platform 
        // (full WXRE, compact WXRE -VCE-), and also between components
        // (Parser and Comm).
        //
        // When possible, prefix new tokens.
        //

        // WXRE scalar type
        public const string Dummy = "Dummy";

        // Script scalar types
        public const string Integer = "Integer";
        /// <summary>
        /// These names are compared with ordinal string equality everywhere, so renaming one
        /// changes what the script language accepts.
        /// </summary>
        public const string Float = "Float";
        public const string Percentage = "Percentage";
        public const string Boolean = "Boolean";
        public const string String = "String";
        public const string Enumeration = "Enumeration";
        public const string Set = "Set";
        public const string Position = "Position";
        public const string Vector = "Vector";
        public const string Time = "Time";
        public const string Length = "Length";
        public const string Speed = "Speed";
        public const string Volume = "Volume";
        public const string Flow = "Flow";
        public const string Mass = "Mass";
        public const string Temperature = "Temperature";
        public const string DeltaTemperature = "DeltaTemperature";
        public const string Frequency = "Frequency";
        public const string AngularSpeed = "AngularSpeed";
        public const string Area = "Area";
        public const string Force = "Force";
        public const string Torque = "Torque";
        public const string Power = "Power";
        public const string Pressure = "Pressure";
        public const string Current = "Current";
        public const string Angle = "Angle";
        /// <summary>
        /// The name of the base capability that every valid machine object must inherit.
        /// </summary>
        public const string MachineObject = "IMachineObject";

        // Skill deffinition
        public const string Void = "Void";
        /// <summary>
        /// Not in any classification list, so every IsXxxType check returns false for it.
        /// </summary>
        public const string None = "None";
        public const string DataType = "DataType";

        // Script-extended scalar types
        public const string ConfigurationDependent = "ConfigurationDependent";
        public const string Object = "Object";
        /// <summary>
        /// Accepted as an object type and compatible with any object target, so it acts as a
        /// wildcard for values whose type is known only at runtime.
        /// </summary>
        public const string Polymorphic = "Polymorphic";
        
        // Script-extended postfix operators 
        public const string VectorMemberX = "X";
        /// <summary>
        /// Postfix component names for vectors, checked by IsVectorMember and not by the type
        /// checks.
        /// </summary>
        public const string VectorMemberY = "Y";
        public const string VectorMemberZ = "Z";

        // Public Error 
        public const string Error = "Error";
        /// <summary>
        /// Error is returned by the conversions for unsupported input, and the compatibility checks
        /// reject it early.
        /// </summary>
        public const string Unresolvable = "Unresolvable";
        public const string VariableValue = "VariableValue";
        public const string Unsupported = "Unsupported";
        public const string Unknown = "Unknown";

        //Description string
        private const string DescriptionSuffix = "Description";
        //Interface prefix
        private const string InterfacePrefix = "I";
        #endregion

        #region Private
        /// <summary>
        /// Percentage is numeric but is listed under quantities, not here.
        /// </summary>
        private static readonly List<string> SimpleTypes = new List<string>
        {
            Integer,
            Float,
            Boolean,
            String,
            Enumeration
        };

        /// <summary>
        /// Every entry must have a case in GetSiUnit, otherwise GetQuantityDefaultValue throws for
        /// it.
        /// </summary>
        private static readonly List<string> QuantityTypes = new List<string>
        {
            Time,
            Length,
            Speed,
            Volume,
            Flow,
            Mass,
            Temperature,
            DeltaTemperature,
            Frequency,
            AngularSpeed,
            Area,
            Force,
            Torque,
            Power,
            Pressure,
            Current,
            Angle,
            Percentage
        };

        /// <summary>
        /// Used only for vector member lookup; single letters such as X are not data types.
        /// </summary>
        private static readonly List<string> VectorMembers = new List<string>
        {
            VectorMemberX,
            VectorMemberY,
            VectorMemberZ
        };

        private static readonly NLog.Logger Logger = LogManager.GetLogger(typeof(Type).FullName);
        #endregion

        #region Compatibility Methods

        /// <summary>
        /// Performs a check on numeric datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is a numeric Datatype</returns>
        public static bool IsNumericType(string candidate)
        {
            // Percentage counts as numeric even though it is also a quantity type.
            return ((candidate == Integer) || (candidate == Float) || (candidate == Percentage));
        }

        /// <summary>
        /// Performs a check on simple datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is a simple Datatype</returns>
        public static bool IsSimpleType(string candidate)
        {
            return SimpleTypes.Contains(candidate);
        }

        /// <summary>
        /// Performs a check on quantity  datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is a quantity Datatype</returns>
        public static bool IsQuantityType(string candidate)
        {
            return QuantityTypes.Contains(candidate);
        }

        /// <summary>
        /// Performs a check on vector datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is a vector Datatype</returns>
        public static bool IsVectorType(string candidate)
        {
            return (candidate == Vector);
        }

        /// <summary>
        /// Performs a check on vector member datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is a vector member datatype</returns>
        public static bool IsVectorMember(string candidate)
        {
            return VectorMembers.Contains(candidate);
        }

        /// <summary>
        /// Performs a check on class object datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <param name="systemDataProvider">The system data provider used to determine if a type is valid</param>
        /// <returns>True if the candidate string is a class object datatype</returns>
        public static bool IsObjectType(string candidate, IStaticSystemDataProvider systemDataProvider)
        {
            // A type is an object if it is a capability, or if a machine object is registered
            // under the name plus "Description". For example Pump matches if PumpDescription
            // exists. Object and Polymorphic always pass.
            return ((systemDataProvider.GetCapabilityDescription(candidate) != null) ||
                    (systemDataProvider.GetMachineObjectDescription(candidate + Type.DescriptionSuffix) != null)||
                    (candidate == Object)||
                    (candidate == Polymorphic));
        }

        /// <summary>
        /// Performs a check on unknown datatype
        /// </summary>
        /// <param name="candidate">The string representing a type</param>
        /// <returns>True if the candidate string is an unknown type</returns>
        public static bool IsUnknownType(string candidate)
        {
            return candidate == Unknown;
        }

        /// <summary>
        /// Same test as ToDataType; keep the two in step.
        /// </summary>
        public static bool IsValidType(string candidate, IStaticSystemDataProvider systemDataProvider)
        {
            return IsSimpleType(candidate) ||
                IsQuantityType(candidate) ||
                IsVectorType(candidate) ||
                IsObjectType(candidate, systemDataProvider);
        }
        #endregion

        #region Quantity Methods

        /// <summary>
        /// Gets the SI unit of the unit family as string
        /// </summary>
        /// <param name="type">a string representing the unit family</param>
        /// <returns>The unit instance corresponding to the SI unit of the unit family.</returns>
        public static Unit GetSiUnit(string type)
        {
            // Every listed family must be present in UnitPool; the volume and flow bases are mL
            // and mL/s, not m³.
            switch (type)
            {
                case Time:
                    return UnitPool.GetSIUnit("s");
                case Length:
                    return UnitPool.GetSIUnit("m");
                case Speed:
                    return UnitPool.GetSIUnit("m/s");
                case Volume:
                    return UnitPool.GetSIUnit("mL");
                case Flow:
                    return UnitPool.GetSIUnit("mL/s");
                case Mass:
                    return UnitPool.GetSIUnit("kg");
                case Temperature:
                    return UnitPool.GetSIUnit("K");
                case DeltaTemperature:
                    return UnitPool.GetSIUnit("dK");
                case Frequency:
                    return UnitPool.GetSIUnit("Hz");
                case AngularSpeed:
                    return UnitPool.GetSIUnit("rad/s");
                case Area:
                    return UnitPool.GetSIUnit("m2");
                case Force:
                    return UnitPool.GetSIUnit("N");
                case Torque:
                    return UnitPool.GetSIUnit("Nm");
                case Power:
                    return UnitPool.GetSIUnit("W");
                case Pressure:
                    return UnitPool.GetSIUnit("Pa");
                case Current:
                    return UnitPool.GetSIUnit("A");
                case Angle:
                    return UnitPool.GetSIUnit("rad");
                case Percentage:
                    return UnitPool.GetSIUnit("%");
            }

            // Types that are not quantities, such as Integer, reach this exception.
            throw new NotSupportedException(string.Format("Unit family {0} not supported", type));
        }

        /// <summary>
        /// Gets the unit family as string depending on a unit symbol.
        /// </summary>
        /// <param name="c">The unit symbol as a string.</param>
        /// <returns>A string that represents a unit family.</returns>
        public static string GetQuantityDataType(string c)
        {
            // Ordinal, case-sensitive match: "S" or "MS" is rejected, and "m" means metre, never
            // minute.
            if ((c == "ms") ||
                (c == "s") ||
                (c == "min") ||
                (c == "h"))
            {
                return Time;
            }

            // Both µ and the ASCII u spelling are accepted for the micro prefix.
            if ((c == "µm") ||
                (c == "um") ||
                (c == "mm") ||
                (c == "cm") ||
                (c == "m"))
            {
                return Length;
            }

            if ((c == "mm/s") ||
                (c == "m/s") ||
                (c == "mm/min") ||
                (c == "m/min"))
            {
                return Speed;
            }

            if ((c == "nL") ||
                (c == "µL") ||
                (c == "uL") ||
                (c == "mL"))
            {
                return Volume;
            }

            if ((c == "nL/s") ||
                (c == "µL/s") ||
                (c == "uL/s") ||
                (c == "mL/s") ||
                (c == "nL/min") ||
                (c == "µL/min") ||
                (c == "uL/min") ||
                (c == "mL/min"))
            {
                return Flow;
            }

            if ((c == "ng") ||
                (c == "µg") ||
                (c == "ug") ||
                (c == "mg") ||
                (c == "g") ||
                (c == "kg"))
            {
                return Mass;
            }

            // Absolute temperatures; temperature differences use the d-prefixed symbols below.
            if ((c == "°C") ||
                (c == "°F") ||
                (c == "K"))
            {
                return Temperature;
            }

            if ((c == "d°C") ||
                (c == "d°F") ||
                (c == "dK"))
            {
                return DeltaTemperature;
            }

            // rps and rpm map to Frequency, not AngularSpeed.
            if ((c == "Hz") ||
                (c == "kHz") ||
                (c == "1/s") ||
                (c == "rps") ||
                (c == "1/min") ||
                (c == "rpm"))
            {
                return Frequency;
            }

            if ((c == "rad/s") ||
                (c == "°/s"))
            {
                return AngularSpeed;
            }

            if ((c == "mm²") ||
                (c == "mm2") ||
                (c == "m2"))
            {
                return Area;
            }

            if (c == "N")
            {
                return Force;
            }

            if ((c == "Nmm") ||
                (c == "Nm") ||
                (c == "kNm") ||
                (c == "kpm"))
            {
                return Torque;
            }

            if ((c == "mW") ||
                (c == "W"))
            {
                return Power;
            }

            if ((c == "Pa") ||
                (c == "hPa") ||
                (c == "kPa") ||
                (c == "MPa") ||
                (c == "mbar") ||
                (c == "bar") ||
                (c == "psi"))
            {
                return Pressure;
            }

            if ((c == "mA") ||
                (c == "A"))
            {
                return Current;
            }

            if ((c == "rad") ||
                (c == "°"))
            {
                return Angle;
            }

            // An empty symbol counts as Percentage, so a dimensionless value lands in this family.
            if ((c == string.Empty) ||
                (c == "%"))
            {
                return Percentage;
            }

            // Unknown symbols throw instead of returning Error, so callers must handle the
            // exception.
            throw new NotSupportedException(string.Format("Unit family not supported: '{0}'", c));
        }

        /// <summary>
        /// Gets the unit family as string depending on a unit quantity.
        /// </summary>
        /// <param name="quantity">The quantity.</param>
        /// <returns>A string that contains the symbol of the unit used in the quantity.</returns>
        public static string GetQuantityDataType(Quantity quantity)
        {
            // Uses the unit's own symbol, so a quantity in cm maps to Length.
            return GetQuantityDataType(quantity.Unit.UnitSymbol);
        }
        #endregion

        #region Conversion methods

        /// <summary>
        /// Gets the script object type denoter that corresponds to description type.
        /// </summary>
        /// <param name="description">The description type  e.g : MyObjectDescription.</param>
        /// <returns>The the script object type denoter that corresponds to the description type e.g MyObject.</returns>
        public static string GetScriptObjectTypeDenoter(string description)
        {
            // Only a trailing "Description" is removed; "PumpDescription" gives "Pump", and text
            // where it appears mid-name is left unchanged.
            if (description.Contains(Type.DescriptionSuffix) &&
                description.Substring(description.Length - Type.DescriptionSuffix.Length) == Type.DescriptionSuffix)
            {
                return description.Substring(0, description.Length - Type.DescriptionSuffix.Length);
            }
            return description; 
        }

        /// <summary>
        /// Checks compatibility of .NET type of an object
        /// </summary>
        /// <param name="targetType">The target type</param>
        /// <param name="sourceType">The source type</param>
        /// <param name="systemDataProvider">The system data provider used to determine if a type is valid</param>
        /// <returns>true if the source is the same as target or if source is derived from target class/interface</returns>
        public static bool IsObjectTypeCompatible(string targetType, string sourceType, IStaticSystemDataProvider systemDataProvider)
        {
            // The source must itself be an object type; simple and quantity types are never
            // compatible here.
            if (targetType == Error || sourceType == Error || 
                !IsObjectType(sourceType, systemDataProvider))
            {
                return false;
            }

            if (targetType == sourceType)
            {
                return true; 
            }

            // A Polymorphic source is accepted for any target because its real type is known only
            // at runtime.
            if (sourceType == Polymorphic)
            {
                return true;
            }

            // Four cases follow, depending on whether source and target are machine objects or
            // capabilities.
            var sourceMachineObjectType = systemDataProvider.GetMachineObjectDescription(sourceType + DescriptionSuffix);
            if (sourceMachineObjectType == null)
            { 
                var targetMachineObject = systemDataProvider.GetMachineObjectDescription(targetType + DescriptionSuffix);
                if (targetMachineObject == null)
                {
                    // check derivation within the capabilities
                    var sourceCapability = systemDataProvider.GetCapabilityDescription(sourceType);
                    return sourceCapability != null && sourceCapability.InheritsFrom(targetType);
                }

                // A capability source fits a machine-object target that has that capability.
                return targetMachineObject.HasCapability(sourceType);
            }

            var target = systemDataProvider.GetMachineObjectDescription(targetType + DescriptionSuffix);
            if (target == null)
            {
                // A machine-object source fits any capability it has.
                return sourceMachineObjectType.HasCapability(targetType);
            }


            // Two distinct machine objects are never compatible; equality was already handled
            // above, so this returns false.
            return targetType == sourceType;
        }


        public static bool IsValidMachineObject(string objectType, IStaticSystemDataProvider systemDataProvider)
        {
            // Capabilities are looked up by interface name, so Pump is checked as IPump.
            var interfaceType = GetInterface(objectType);
            var capability = systemDataProvider.GetCapabilityDescription(interfaceType);
            // Only direct membership in InheritedCapabilities counts; the capability must list the
            // machine object name itself.
            if (capability != null && capability.InheritedCapabilities.Contains(MachineObject))
            {
                return true;
            }
            return false;
        }

        private static string GetInterface(string classObject)
        {
            if (IsInterfaceType(classObject))
            {
                return classObject;
            }

            // Not reached for null or empty input: IsInterfaceType returns false for those, so
            // this branch logs and returns an empty name.
            if (string.IsNullOrEmpty(classObject))
            {
                Logger.Error("Class Object is null or empty");
                return string.Empty;
            }

            classObject = (InterfacePrefix + classObject);

            return classObject;
        }

        private static bool IsInterfaceType(string objectType)
        {
            if (string.IsNullOrEmpty(objectType))
            {
                Logger.Error("Object is null or empty");
                return false;
            }

            // Any name starting with "I" counts as an interface, including class names such as
            // "Injector", which would then not be prefixed.
            if (objectType.StartsWith(InterfacePrefix))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if an tye is the same as a candidate type or class object
        /// </summary>
        /// <param name="objectType">The type of interest</param>
        /// <param name="candiateType">The candidate type or object class to check if objectType is from the same kind as candidate type or object</param>
        /// <param name="systemDataProvider">The interface of the system interface provider</param>
        /// <returns>true if the object at objectType is the same as candidateType or is derived from candiateType</returns>
        public static bool IsObjectOfACertainType(string objectType, string candiateType, IStaticSystemDataProvider systemDataProvider)
        {
            // The type exist, so we check
            // 1) If they are the same, if it is then no problem
            // 2) Is candidateType an instance of object at objectType (from e.g asking an object from the kernel)
            // 3) Is candidateType a class, which is an instance of objectType
            if (objectType == Error || candiateType == Error)
            {
                return false;
            }

            // Unlike IsObjectTypeCompatible, the object type is looked up here by its exact name,
            // without adding "Description".
            if (objectType == candiateType)
            {
                return true;
            }

            var objectTypeObjectDescription = systemDataProvider.GetMachineObjectDescription(objectType);
            if (objectTypeObjectDescription == null)
            {
                var candidateObjectDescription = systemDataProvider.GetMachineObjectDescription(candiateType + DescriptionSuffix);
                if (candidateObjectDescription == null)
                {
                    // Check derivation within the capabilities
                    return systemDataProvider.GetCapabilityDescription(candiateType).InheritsFrom(objectType);
                }
                return candidateObjectDescription.HasCapability(objectType);
            }

            var candidateTypeDescription = systemDataProvider.GetMachineObjectDescription(candiateType + DescriptionSuffix);
            if (candidateTypeDescription == null)
            {
                return objectTypeObjectDescription.HasCapability(candiateType);
            }

            // Both are machine objects, so they match only when objectType is the candidate name
            // plus "Description".
            return candiateType + DescriptionSuffix == objectType;
        }

        /// <summary>
        /// Converts a type e.g Integer, Float to its corresponding .net type
        /// </summary>
        /// <param name="identifier">The type to convert to .net type</param>
        /// <param name="systemDataProvider">The system data provider</param>
        /// <returns>The .net type corresponding to the type</returns>
        public static IDescriptionData ToDotNetType(string identifier, IStaticSystemDataProvider systemDataProvider)
        {
            // Capabilities take precedence; otherwise the machine object description is returned,
            // or null if neither exists.
            var capability = systemDataProvider.GetCapabilityDescription(identifier);
            if (capability != null)
            {
                return capability;
            }
            return systemDataProvider.GetMachineObjectDescription(identifier + DescriptionSuffix);
        }

        public static string ToDotNetTypeName(string identifier, IStaticSystemDataProvider systemDataProvider)
        {
            if (systemDataProvider.GetCapabilityDescription(identifier) != null)
            {
                return identifier;
            }

            // Returns the description name when it is registered, otherwise the identifier
            // unchanged, so this never fails.
            string name = identifier + DescriptionSuffix;
            if (systemDataProvider.GetMachineObjectDescription(name) != null)
            {
                return name;
            }

            return identifier;
        }

        /// <summary>
        /// Converts a type e.g Integer, Float to the data type that represent it
        /// </summary>
        /// <param name="candidate">The type to convert to datatype</param>
        /// <param name="systemDataProvider">The system data provider</param>
        /// <returns>The datatype that represents the type</returns>
        public static string ToDataType(string candidate, IStaticSystemDataProvider systemDataProvider)
        {
            // Invalid names map to Error rather than throwing.
            if (IsSimpleType(candidate) ||
                IsQuantityType(candidate) ||
                IsVectorType(candidate) ||
                IsObjectType(candidate, systemDataProvider))
            {
                return candidate;
            }

            return Error;
        }

        /// <summary>
        /// Converts a .NET parameter description type into a data type
        /// </summary>
        /// <param name="description">The parameter description to be converted into a data type</param>
        /// <returns>The corresponding data type of the parameter description</returns>
        public static string ToDataType(IParameterDescription description)
        {
            // Enumerations become Set, except machine-object references, which are checked further
            // down.
            if (description.IsEnumeration && description.ValueType != typeof (MachineObjectReference))
            {
                return Set;
            }

            if (description.ValueType == typeof (int))
            {
                return Integer;
            }

            if (description.ValueType == typeof (double))
            {
                if(description.HasUnit)
                {
                    // A double in percent is typed Float, not the Percentage quantity.
                    if (description.Unit.UnitSymbol == "%")
                    {
                        return Float;
                    }
                    // Uses the SI symbol so every unit in a family maps the same way; an SI symbol
                    // not listed there throws.
                    return GetQuantityDataType(description.Unit.SIUnitSymbol);
                }
                return Float;
            }

            if (description.ValueType == typeof (bool))
            {
                return Boolean;
            }

            if (description.ValueType == typeof (string))
            {
                return String;
            }

            if (description.ValueType == typeof (Vector))
            {
                return Vector;
            }

            if (description.ValueType == typeof(MachineObjectReference))
            {
                return Polymorphic;
            }

            return Error;
        }

        /// <summary>
        /// Determine the data type of a .NET type
        /// </summary>
        /// <param name="type">The .NET type of interest, it cannot be .NET reference types since their notion does not exist in script</param>
        /// <returns>The data type corresponding to the given .NET type or Error if the specified type is not supported</returns>
        public static string ToDataType(System.Type type)
        {
            // Only these exact types map; subclasses and nullable forms give Error.
            if (type == typeof(int)) return Integer;
            if (type == typeof(double)) return Float;
            if (type == typeof(bool)) return Boolean;
            if (type == typeof(string)) return String;
            if (type == typeof (Vector)) return Vector;
            if (type == typeof (MachineObjectReference)) return Polymorphic;
            return Error;
        }

        /// <summary>
        /// Gets the default null vector used to initialize vector variables.
        /// </summary>
        /// <returns>The null vector.</returns>
        public static Vector GetVectorDefaultValue()
        {
            // Vector variables start at zero.
            return Base.Mathematics.Vector.Zero;
        }

        /// <summary>
        /// Gets the default null quantity used to initialize quantity variables.
        /// </summary>
        /// <param name="quantityType">The quantity type to get the default value for.</param>
        /// <returns>The null vector.</returns>
        public static Quantity GetQuantityDefaultValue(string quantityType)
        {
            if (quantityType == Percentage)
            {
                // Percentage gets its unit from GetUnit instead of GetSiUnit; either way the value
                // starts at zero.
                return new Quantity(0.0, UnitPool.GetUnit("%"));
            }

            // Other quantities start at zero in their SI unit; non-quantity types throw from
            // GetSiUnit.
            return new Quantity(0.0, GetSiUnit(quantityType));
        }

        #endregion
    }
}
