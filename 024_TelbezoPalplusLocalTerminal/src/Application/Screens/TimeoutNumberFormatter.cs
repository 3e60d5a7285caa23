/*
 * Formats timeout values as whole seconds for a number display, always with the unit "s".
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows a timeout in whole seconds; an infinite timeout as its sign.
    /// </summary>
    public class TimeoutNumberFormatter : NumberFormatterBase, IValueFormatter
    {
        public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
        {
            var valueType = GetFrom(value);
            // Only a Variable value is shown as a number, rounded with f0 so that 12.6 becomes 13;
            // other kinds get their infinity sign.
            numberString = valueType == ValueType.Variable ? string.Format(AppEnvironment.CurrentCulture, "{0:f0}", value) : GetInfinitySign(valueType);
            unitString = "s";
        }
    }
}
