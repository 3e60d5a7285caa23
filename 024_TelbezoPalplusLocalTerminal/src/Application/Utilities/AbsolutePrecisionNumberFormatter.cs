/*
 * Formats a value for display as a number string plus a unit label. Values that count as zero at
 * the unit's precision go to the zero formatter, and non-variable values go to the infinity
 * formatter. Any other value is converted to an engineering unit and printed with a precision
 * adjusted by that unit's scale.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.LocalTerminal.CustomControls;

    public class AbsolutePrecisionNumberFormatter : NumberFormatterBase, IValueFormatter
    {
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            // The unit is checked first because the precision lookup and the conversion both
            // depend on it.
            if (unit == null) { throw new ArgumentNullException("unit"); }

            Unit engUnit;
            var precision = GetPrecision(unit);
            var valueType = NumberFormatterBase.GetFrom(value);
            if (NumberFormatterBase.IsValueZero(value, unit, precision))
            {
                this.FormatAsZero(unit, incrementValue, out numberString, out unitString);
                return;
            }

            if (valueType != NumberFormatterBase.ValueType.Variable)
            {
                this.FormatAsInfinity(valueType, unit, incrementValue, out numberString, out unitString);
                return;
            }

            double engValue = unit.ConvertToENG(value, out engUnit);
            // Decimal places shift by the engineering factor's power of ten, truncated toward zero
            // and never below 0; for example, precision 2 with factor 0.001 gives 2 + (-3) = -1,
            // which is raised to 0.
            int automaticPrecision = Math.Max(precision + (int)Math.Log10(engUnit.Factor), 0);
            // Math.Round accepts at most 15 digits, hence the cap; the format string below still
            // uses the uncapped count.
            engValue = Math.Round(engValue, Math.Min(automaticPrecision, 15));
            numberString = string.Format(AppEnvironment.CurrentCulture, "{0:f" + automaticPrecision + "}", engValue);
            unitString = engUnit.ToUnitLabel();
        }
    }
}
