using System;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// What the value formatters share: finite values apart from the infinite ones, zero, and the
    /// number of decimals a unit is shown with.
    /// </summary>
    public abstract class NumberFormatterBase
    {
        private const string PositiveInfinitySign = "\u221E";
        private const string NegativeInfinitySign = "-\u221E";

        /// <summary>
        /// Whether a value is finite or stands for an infinite bound.
        /// </summary>
        public enum ValueType
        {
            Variable,
            FiniteValue = Variable,
            ValueTypeOk = Variable,
            PositiveInfinity,
            NegativeInfinity
        }

        public static ValueType GetFrom(double value)
        {
            if (double.IsPositiveInfinity(value) || value >= double.MaxValue)
            {
                return ValueType.PositiveInfinity;
            }

            if (double.IsNegativeInfinity(value) || value <= double.MinValue)
            {
                return ValueType.NegativeInfinity;
            }

            return ValueType.Variable;
        }

        public static string GetInfinitySign(ValueType valueType)
        {
            return valueType == ValueType.NegativeInfinity ? NegativeInfinitySign : PositiveInfinitySign;
        }

        /// <summary>
        /// Gets the number of decimals of the unit (in SI).
        /// </summary>
        public static short GetPrecision(Unit unit)
        {
            return unit.Precision;
        }

        public static bool IsValueZero(double value)
        {
            return value == 0.0;
        }

        /// <summary>
        /// Gets a value indicating whether the value rounds to zero at the precision.
        /// </summary>
        public static bool IsValueZero(double value, Unit unit, int precision)
        {
            return GetFrom(value) == ValueType.Variable && Math.Round(value, Math.Max(0, Math.Min(15, precision))) == 0.0;
        }

        protected void FormatAsZero(Unit unit, double incrementValue, out string numberString, out string unitString)
        {
            Unit engUnit;
            unit.ConvertToENG(incrementValue, out engUnit);
            numberString = (0.0).ToString("f0", AppEnvironment.CurrentCulture);
            unitString = engUnit.ToUnitLabel();
        }

        protected void FormatAsInfinity(ValueType valueType, Unit unit, double incrementValue, out string numberString, out string unitString)
        {
            Unit engUnit;
            unit.ConvertToENG(incrementValue, out engUnit);
            numberString = GetInfinitySign(valueType);
            unitString = engUnit.ToUnitLabel();
        }
    }

    /// <summary>
    /// Texts of units as the terminal shows them.
    /// </summary>
    public static class UnitLabelExtensions
    {
        public static string ToUnitLabel(this Unit unit)
        {
            return unit == null ? string.Empty : unit.UnitSymbol;
        }
    }
}
