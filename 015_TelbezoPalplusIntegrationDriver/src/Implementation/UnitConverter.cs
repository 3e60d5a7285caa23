/*
 * Static helpers for values that may be a Quantity. ToValue and GetUnit expose a Quantity's
 * magnitude and unit symbol; they pass other values through unchanged or return null. ConvertTo
 * expresses a value in a unit that UnitPool looks up by name.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class UnitConverter
    {
        public static double ConvertTo(object value, string unit)
        {
            if (value is Quantity)
            {
                var quantity = (Quantity)value;
                Unit quantityUnit = quantity.Unit;
                // An unknown unit name gives null and an ArgumentException; a unit of another
                // dimension fails the compatibility check next.
                Unit targetUnit = UnitPool.GetUnit(unit);

                if (targetUnit == null)
                {
                    throw new ArgumentException("The specified unit is not supported.");
                }

                if (!targetUnit.IsUnitCompatible(quantityUnit))
                {
                    throw new ArgumentException("The specified unit is not compatible to the unit of this parameter.");
                }

                // Converts through SI: the quantity's SI value is put into the target unit,
                // wrapped in a new Quantity and read back as ValueUnit.
                var quantityValueInTargetUnit = UnitPool.GetUnit(unit).ConvertFromSI(quantity.ValueSI);
                var parameterQuantity = new Quantity(quantityValueInTargetUnit, unit);

                return parameterQuantity.ValueUnit;
            }

            // Plain convertible values are taken as already in SI units; strings are parsed with
            // the invariant culture, so "1.5" uses a dot.
            if (value is IConvertible)
            {
                var doubleValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return UnitPool.GetUnit(unit).ConvertFromSI(doubleValue);
            }

            // Any value that is neither a Quantity nor IConvertible, including null, ends here.
            throw new InvalidOperationException(string.Format("The value {0} connot be converted to the specified unit.", value));
        }

        public static string GetUnit(object valueObject)
        {
            if (!(valueObject is Quantity))
            {
                return null;
            }
            var quantity = (Quantity)valueObject;
            if (quantity.Unit == null)
            {
                return null;
            }
            return quantity.Unit.UnitSymbol;
        }

        public static object ToValue(object valueObject)
        {
            if (!(valueObject is Quantity))
            {
                return valueObject;
            }
            return ((Quantity)valueObject).ValueUnit;
        }
    }
}
