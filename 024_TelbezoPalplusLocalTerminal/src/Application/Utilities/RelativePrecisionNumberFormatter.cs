using System;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// This class provides value formatting on a base of the relative range of the value for optimal
    /// user readability.
    /// </summary>
    public class RelativePrecisionNumberFormatter : NumberFormatterBase, CustomControls.IValueFormatter
    {
        /// <summary>
        /// Provides the ENG representation of the number string and units.
        /// </summary>
        /// <param name="value">value to be formatted.</param>
        /// <param name="minValue">minimal possible value.</param>
        /// <param name="maxValue">maximal possible value.</param>
        /// <param name="incrementValue">The amount the number string element was incremented or decremented.</param>
        /// <param name="unit">number string element's unit.</param>
        /// <param name="numberString">formatted value.</param>
        /// <param name="unitString">unit label.</param>
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            };
            Unit resultUnit;
            int decimals = 0;
            short precision = GetPrecision(unit);
            ValueType offRangeValue = GetFrom(value);

            if (IsValueZero(value))
            {
                FormatAsZero(unit, incrementValue, out numberString, out unitString);
                return;
            }
            if (offRangeValue != ValueType.ValueTypeOk)
            {
                FormatAsInfinity(offRangeValue, unit, incrementValue, out numberString, out unitString);
                return;
            }

            // Rounded to the unit's precision before the magnitude check, so the value is compared
            // as it will be shown.
            double valueENG = Math.Round(unit.ConvertToENG(value, out resultUnit), precision);
            Unit resultIncrementUnit;

            unit.ConvertToENG(incrementValue, out resultIncrementUnit);

            // When the value and the increment share the same engineering unit and the value lies
            // between 0 and 1000, whole numbers are shown; otherwise decimals shrink as the
            // magnitude grows.
            if (resultUnit.UnitSymbol.Equals(resultIncrementUnit.UnitSymbol) && Math.Abs(valueENG) > 0 && Math.Abs(valueENG) < 1000)
            {
                decimals = 0;
            }
            else if (Math.Abs(valueENG) < 1)
            {
                // Magnitude below 1 shows 3 decimals, e.g. 0.1234 becomes "0.123"; 12.34 shows 1
                // decimal, "12.3".
                decimals = 3;
            }
            else if (Math.Abs(valueENG) < 10)
            {
                decimals = 2;
            }
            else if (Math.Abs(valueENG) < 100)
            {
                decimals = 1;
            }
            else
            {
                decimals = 0;
            }

            unitString = resultUnit.ToUnitLabel();
            numberString = String.Format(AppEnvironment.CurrentCulture, "{0:f" + decimals + "}", valueENG);
        }
    }
}
