/*
 * Builds a one-line "min ... max" range text for a parameter from its description's bounds and
 * unit. A formatter is chosen from the value type, the unit flag and the relative-precision
 * attribute. Both bounds go through that same formatter, with the full range and increment as
 * context.
 */
using System;
using Telbezo.Palplus.Base.ParameterFramework;
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    internal static class ParameterRangeFormatter
    {
        public static string CreateRangeText(IParameter parameter)
        {
            IValueFormatter relevantFormatter = GetRelevantFormatter(parameter);

            string minValue;
            string minUnit;
            // The bounds and increment are converted with the invariant culture so stored values
            // do not depend on the terminal's locale; the min bound is passed both as the value
            // and as the range start.
            relevantFormatter.Format(Convert.ToDouble(parameter.ParameterDescription.MinValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.MinValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.MaxValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.IncrementValue, CultureInfo.InvariantCulture), parameter.ParameterDescription.Unit, out minValue, out minUnit);

            string maxValue;
            string maxUnit;
            relevantFormatter.Format(Convert.ToDouble(parameter.ParameterDescription.MaxValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.MinValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.MaxValue, CultureInfo.InvariantCulture), Convert.ToDouble(parameter.ParameterDescription.IncrementValue, CultureInfo.InvariantCulture), parameter.ParameterDescription.Unit, out maxValue, out maxUnit);

            // A separating space is added only when the formatter returned a unit. For example,
            // "0" with "V" and "100" with "V" give "0 V ... 100 V", and no units give "0 ... 100".
            string minUnitString = string.IsNullOrEmpty(minUnit) ? string.Empty : " " + minUnit;
            string maxUnitString = string.IsNullOrEmpty(maxUnit) ? string.Empty : " " + maxUnit;

            return string.Format("{0}{1} ... {2}{3}", minValue, minUnitString, maxValue, maxUnitString);
        }

        private static IValueFormatter GetRelevantFormatter(IParameter parameter)
        {
            if ((parameter.ParameterDescription.ValueType == typeof(double)) &&
                (parameter.ParameterDescription.HasUnit))
            {
                // Bitwise test, so other attributes set alongside RelativePrecision do not affect
                // the choice.
                var isrelative = (parameter.ParameterDescription.Attributes & ParameterAttributes.RelativePrecision)
                                 == ParameterAttributes.RelativePrecision;
                return isrelative
                    ? (IValueFormatter) new RelativePrecisionNumberFormatter()
                    : new AbsolutePrecisionFixUnitFixPrecisionNumberFormatter();
            }

            // Used for every parameter that is not a double or has no unit.
            return new NumberFormatter();
        }
    }
}
