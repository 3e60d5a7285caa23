/*
 * Three value formatters turn an SI value into a number text and a unit label for display. Each
 * first classifies the value with the base class's GetFrom; values at or beyond double's range get
 * an infinity sign instead of a number. The two fixed-unit formatters convert with ConvertFromSI
 * and take their decimals from the unit. NumberFormatter prints the value as given.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Shows a value in the unit given (not converted to an engineering unit) with the decimals
    /// the unit's precision gives.
    /// </summary>
    public class AbsolutePrecisionFixUnitNumberFormatter : NumberFormatterBase, IValueFormatter
    {
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }

            var valueType = GetFrom(value);
            // GetFrom also counts double.MaxValue and double.MinValue as infinite, so a bound
            // stored as either shows as an infinity sign.
            if (valueType != ValueType.Variable)
            {
                numberString = GetInfinitySign(valueType);
                unitString = unit.ToUnitLabel();
                return;
            }

            // The int cast truncates toward zero, and a negative sum is clamped to 0. With
            // precision 3 and Factor 0.05, Log10 gives -1.30, which truncates to -1, so 2
            // decimals; Factor 0.001 gives 0.
            int decimals = Math.Max(GetPrecision(unit) + (int)Math.Log10(unit.Factor), 0);
            // The format string is built at runtime, for example "{0:f2}".
            numberString = string.Format(AppEnvironment.CurrentCulture, "{0:f" + decimals + "}", unit.ConvertFromSI(value));
            unitString = unit.ToUnitLabel();
        }
    }

    /// <summary>
    /// Shows a value in the unit given with as many decimals as the unit has digits.
    /// </summary>
    public class AbsolutePrecisionFixUnitFixPrecisionNumberFormatter : NumberFormatterBase, IValueFormatter
    {
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }

            var valueType = GetFrom(value);
            if (valueType != ValueType.Variable)
            {
                numberString = GetInfinitySign(valueType);
                unitString = unit.ToUnitLabel();
                return;
            }

            // Digits is cast to int, and a negative count is clamped to 0.
            numberString = string.Format(AppEnvironment.CurrentCulture, "{0:f" + Math.Max((int)unit.Digits, 0) + "}", unit.ConvertFromSI(value));
            unitString = unit.ToUnitLabel();
        }
    }

    /// <summary>
    /// Shows a plain number with the unit's symbol.
    /// </summary>
    public class NumberFormatter : NumberFormatterBase, IValueFormatter
    {
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            var valueType = GetFrom(value);
            // The value is not converted from SI and uses the culture's default number format.
            numberString = valueType == ValueType.Variable ? value.ToString(AppEnvironment.CurrentCulture) : GetInfinitySign(valueType);
            // There is no null check here; ToUnitLabel returns an empty label for a null unit.
            unitString = unit.ToUnitLabel();
        }
    }
}
