using System;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Tolerant comparison of the machine's floating point values. Two values are equal when they
    /// differ by less than DefaultNumericalPrecision relative to the larger one, or by less than
    /// ZeroTolerance at all.
    /// </summary>
    public static class Machine
    {
        /// <summary>Relative precision used for comparisons.</summary>
        public const double DefaultNumericalPrecision = 1e-9;

        /// <summary>Values closer to zero than this count as zero.</summary>
        public const double ZeroTolerance = 1e-15;

        public static bool IsZero(double value)
        {
            return Math.Abs(value) < ZeroTolerance;
        }

        public static bool Equal(double a, double b)
        {
            if (a == b)
            {
                return true;
            }
            double difference = Math.Abs(a - b);
            return difference < ZeroTolerance ||
                   difference <= DefaultNumericalPrecision * Math.Max(Math.Abs(a), Math.Abs(b));
        }

        public static bool GreaterThan(double a, double b)
        {
            return a > b && !Equal(a, b);
        }

        public static bool GreaterThanOrEqual(double a, double b)
        {
            return a > b || Equal(a, b);
        }

        public static bool LessThan(double a, double b)
        {
            return a < b && !Equal(a, b);
        }

        public static bool LessThanOrEqual(double a, double b)
        {
            return a < b || Equal(a, b);
        }
    }
}
