/*
 * Builds parameter descriptions from the settings held on the factory, and fills in the contract
 * and display name from the name when they are empty. Each public Create overload checks the name,
 * lets its arguments replace the matching settings, and passes everything to CreateInternal.
 * CreateInternal rejects a missing unit and any value type outside a fixed set of nine. For Vector
 * and Cuboid parameters it first converts the increment, minimum, maximum and default into the
 * parameter's unit using the ApplyUnit extensions at the end, so the bounds and default share that
 * unit before the ParameterDescription is built.
 */
using System;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Factory class for the creation of a parameter description with the specified attributes.
    /// </summary>
    /// <typeparam name="T">Type of the parameter value</typeparam>
    public class ParameterFactory<T> : AbstractParameterFactory<T> where T : IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Create a new parameter description with the specfied attributes.
        /// </summary>
        /// <returns>a new parameter description</returns>
        public override IParameterDescription<T> Create()
        {
            // Name is the only setting that must be present, and an empty string counts the same
            // as null.
            if (string.IsNullOrEmpty(Name))
            {
                throw new InvalidOperationException("Name property not specified");
            }
            // Empty Contract and DisplayName fall back to Name: with Name "Speed", Contract null
            // and DisplayName "", the description gets contract "Speed" and display name "Speed".
            return CreateInternal(Name,
                                  !String.IsNullOrEmpty(Contract) ? Contract : Name,
                                  Direction,
                                  !string.IsNullOrEmpty(DisplayName) ? DisplayName : Name,
                                  AccessLevel,
                                  Visibility,
                                  MinValue,
                                  MaxValue,
                                  DefaultValue,
                                  IncrementValue,
                                  Attributes,
                                  Unit,
                                  Enumeration,
                                  HasBounds,
                                  HasDefault,
                                  Sort,
                                  InternalData);
        }

        /// <summary>
        /// Create a new parameter description with the specfied attributes.
        /// </summary>
        /// <returns>a new parameter description</returns>
        public IParameterDescription<T> Create(string name)
        {
            // The name argument replaces the Name property for this call only. The property is
            // neither read nor changed, so one configured factory can produce many differently
            // named parameters.
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException("Name property not specified");
            }
            // Contract and display name fall back to the name argument, not to the Name property.
            return CreateInternal(name,
                                  !String.IsNullOrEmpty(Contract) ? Contract : name,
                                  Direction,
                                  !string.IsNullOrEmpty(DisplayName) ? DisplayName : name,
                                  AccessLevel,
                                  Visibility,
                                  MinValue,
                                  MaxValue,
                                  DefaultValue,
                                  IncrementValue,
                                  Attributes,
                                  Unit,
                                  Enumeration,
                                  HasBounds,
                                  HasDefault,
                                  Sort,
                                  InternalData);
        }

        /// <summary>
        /// Create a new parameter description with the specfied attributes.
        /// </summary>
        /// <returns>a new parameter description</returns>
        public IParameterDescription<T> Create(string name, string displayName)
        {
            // Both name and display name come from the arguments here. An empty displayName falls
            // back to name rather than to the DisplayName property.
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException("Name property not specified");
            }
            return CreateInternal(name,
                                  !String.IsNullOrEmpty(Contract) ? Contract : name,
                                  Direction,
                                  !string.IsNullOrEmpty(displayName) ? displayName : name,
                                  AccessLevel,
                                  Visibility,
                                  MinValue,
                                  MaxValue,
                                  DefaultValue,
                                  IncrementValue,
                                  Attributes,
                                  Unit,
                                  Enumeration,
                                  HasBounds,
                                  HasDefault,
                                  Sort,
                                  InternalData);
        }

        /// <summary>
        /// Create a new parameter description with the specfied attributes.
        /// </summary>
        /// <returns>a new parameter description</returns>
        public IParameterDescription<T> Create(string name, string displayName, ParameterAttributes attributes)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidOperationException("Name property not specified");
            }
            // The attributes argument replaces the Attributes property, and every other setting
            // still comes from the factory.
            return CreateInternal(name,
                                  !String.IsNullOrEmpty(Contract) ? Contract : name,
                                  Direction,
                                  !string.IsNullOrEmpty(displayName) ? displayName : name,
                                  AccessLevel,
                                  Visibility,
                                  MinValue,
                                  MaxValue,
                                  DefaultValue,
                                  IncrementValue,
                                  attributes,
                                  Unit,
                                  Enumeration,
                                  HasBounds,
                                  HasDefault,
                                  Sort,
                                  InternalData);
        }

        /// <summary>
        /// Shared by all Create overloads. Reassigning minValue and the other values below changes
        /// only these locals, which are then handed to the constructor.
        /// </summary>
        private static IParameterDescription<T> CreateInternal(string name,
                                                               string contract,
                                                               ParameterDirection direction,
                                                               string displayName,
                                                               AccessLevels accessLevel,
                                                               VisibilityLevels visibility,
                                                               T minValue,
                                                               T maxValue,
                                                               T defaultValue,
                                                               T incrementValue,
                                                               ParameterAttributes attributes,
                                                               Units.Unit unit,
                                                               Enumeration<T> enumeration,
                                                               bool hasBounds,
                                                               bool hasDefault,
                                                               int sort,
                                                               object internalData)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // A unit is required for every value type, including string, bool and DateTime,
            // although only Vector and Cuboid values are converted with it here.
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }

            var typeParam = typeof(T);
            // Only these nine types are accepted. Any other T, even one meeting the IComparable
            // and IEquatable constraints, throws ArgumentException before anything is created.
            if (typeParam != typeof(int) &&
                typeParam != typeof(float) &&
                typeParam != typeof(double) &&
                typeParam != typeof(string) &&
                typeParam != typeof(bool) &&
                typeParam != typeof(DateTime) &&
                typeParam != typeof(MachineObjectReference) &&
                typeParam != typeof(Vector) &&
                typeParam != typeof(Cuboid))
            {
                throw new ArgumentException("The parameter type " + typeParam + " is currently not supported.");
            }

            // Each of the four values is converted only when its own unit differs from the target,
            // so a vector already in the parameter's unit passes through unchanged. defaultVal is
            // a scratch variable reused for all four values.
            if (typeParam == typeof(Vector))
            {
                var defaultVal = (Vector)(object)incrementValue;
                if (defaultVal.Unit.Equals(unit) == false)
                {
                    // ApplyUnit returns object, and the cast back to T succeeds because T is
                    // Vector in this branch.
                    incrementValue = (T)defaultVal.ApplyUnit(unit);
                }
                defaultVal = (Vector)(object)minValue;
                if (defaultVal.Unit.Equals(unit) == false)
                {
                    minValue = (T)defaultVal.ApplyUnit(unit);
                }
                defaultVal = (Vector)(object)maxValue;
                if (defaultVal.Unit.Equals(unit) == false)
                {
                    maxValue = (T)defaultVal.ApplyUnit(unit);
                }
                defaultVal = (Vector)(object)defaultValue;
                if (defaultVal.Unit.Equals(unit) == false)
                {
                    defaultValue = (T)defaultVal.ApplyUnit(unit);
                }
            }
            else if (typeParam == typeof(Cuboid))
            {
                var defaultVal = (Cuboid)(object)incrementValue;
                // Only the Origin's unit decides whether the cuboid is converted. When it differs,
                // ApplyUnit converts the origin and the extents together.
                if (defaultVal.Origin.Unit.Equals(unit) == false)
                {
                    incrementValue = (T)defaultVal.ApplyUnit(unit);
                }

                defaultVal = (Cuboid)(object)minValue;
                if (defaultVal.Origin.Unit.Equals(unit) == false)
                {
                    minValue = (T)defaultVal.ApplyUnit(unit);
                }
                defaultVal = (Cuboid)(object)maxValue;
                if (defaultVal.Origin.Unit.Equals(unit) == false)
                {
                    maxValue = (T)defaultVal.ApplyUnit(unit);
                }
                defaultVal = (Cuboid)(object)defaultValue;
                if (defaultVal.Origin.Unit.Equals(unit) == false)
                {
                    defaultValue = (T)defaultVal.ApplyUnit(unit);
                }
            }
            // By this point the name is non-empty, the unit is non-null and T is one of the
            // supported types.
            return new ParameterDescription<T>(name,
                                               contract,
                                               direction,
                                               displayName,
                                               accessLevel,
                                               visibility,
                                               minValue,
                                               maxValue,
                                               defaultValue,
                                               incrementValue,
                                               attributes,
                                               unit,
                                               enumeration,
                                               hasBounds,
                                               hasDefault,
                                               sort,
                                               internalData);
        }
    }

    /// <summary>
    /// Unit conversion helpers used by CreateInternal for Vector and Cuboid values.
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Re-expresses a vector in the given unit by taking each component's SI value and
        /// converting it with the target unit's ConvertFromSI. The result is returned as object so
        /// CreateInternal can cast it to T.
        /// </summary>
        internal static object ApplyUnit(this Vector vector, Units.Unit unit)
        {
            // A component whose SI unit symbol differs from the target's makes the conversion fail
            // with UnitException, unless that component is zero. So (0, 0, 5) still converts when
            // only its zero components carry another SI symbol, while a non-zero mismatched
            // component throws. The checks run in X, Y, Z order, so the message names the first
            // offending component.
            if (vector.QuantityX.Unit.SIUnitSymbol.Equals(unit.SIUnitSymbol) == false)
            {
                if (vector.QuantityX.IsZero() == false)
                {
                    throw new Units.UnitException(string.Format("Units {0} and {1} are not compliant!",
                                                                vector.QuantityX.Unit.SIUnitSymbol, unit.SIUnitSymbol));
                }
            }

            if (vector.QuantityY.Unit.SIUnitSymbol.Equals(unit.SIUnitSymbol) == false)
            {
                if (vector.QuantityY.IsZero() == false)
                {
                    throw new Units.UnitException(string.Format("Units {0} and {1} are not compliant!",
                                                                vector.QuantityY.Unit.SIUnitSymbol, unit.SIUnitSymbol));
                }
            }

            if (vector.QuantityZ.Unit.SIUnitSymbol.Equals(unit.SIUnitSymbol) == false)
            {
                if (vector.QuantityZ.IsZero() == false)
                {
                    throw new Units.UnitException(string.Format("Units {0} and {1} are not compliant!",
                                                                vector.QuantityZ.Unit.SIUnitSymbol, unit.SIUnitSymbol));
                }
            }

            // Reached only when every component either shares the target's SI symbol or is zero.
            // The new vector is tagged with the target unit.
            return new Vector(
                unit.ConvertFromSI(vector.QuantityX.ValueSI),
                unit.ConvertFromSI(vector.QuantityY.ValueSI),
                unit.ConvertFromSI(vector.QuantityZ.ValueSI), unit);
        }

        internal static object ApplyUnit(this Cuboid cuboid, Units.Unit unit)
        {
            // Origin and extents are converted separately, so a mismatched non-zero component in
            // either one throws UnitException.
            return new Cuboid((Vector)cuboid.Origin.ApplyUnit(unit), (Vector)cuboid.Extents.ApplyUnit(unit));
        }
    }
}
