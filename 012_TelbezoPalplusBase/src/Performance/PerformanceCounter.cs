#region

using System;

#endregion

namespace Telbezo.Palplus.Base.Performance
{
    /// <summary>
    /// A performance counter (as a template for a performance reading value)
    /// </summary>
    public class PerformanceCounter
    {
        /// <summary>
        /// Same number format as the default but with a "K" suffix. For example, 1234.5 is shown as
        /// 1,234.5K.
        /// </summary>
        public const string KBFormat = "{0:#,##0.###}K";

        private readonly string name;
        private readonly string formatString;
        private readonly string description;
        private readonly PerformanceCounterCategory category;

        /// <summary>
        /// Creates a performance counter with the specified name the default format string.
        /// </summary>
        /// <param name="name">The counter's name.</param>
        public PerformanceCounter(string name, PerformanceCounterCategory category, string description)
            : this(name, category, description, null)
        {
        }

        /// <summary>
        /// Creates a performance counter with a given name and format string.
        /// </summary>
        /// <param name="name">The counter's name.</param>
        /// <param name="formatString">The counter's format to format a performance value as a string. Set to null to use the default format string.</param>
        public PerformanceCounter(string name, PerformanceCounterCategory category, string description, string formatString)
        {
            // Only the name is required. A null description becomes empty, and a null format falls
            // back to the grouped format, so 1234.5678 is shown as 1,234.568.
            if (name == null) throw new ArgumentNullException("name");
            this.name = name;
            this.category = category;
            this.description = description ?? String.Empty;
            this.formatString = formatString ?? "{0:#,##0.###}";
        }

        /// <summary>
        /// Gets the counter's name.
        /// </summary>
        public string Name { get { return name; } }

        /// <summary>
        /// Gets the counter's category.
        /// </summary>
        public PerformanceCounterCategory Category { get { return category; } }

        /// <summary>
        /// Gets the counter's format string that is used to format performance values as strings.
        /// </summary>
        public string FormatString { get { return formatString; } }

        /// <summary>
        /// Gets the counter's description.
        /// </summary>
        public string Description { get { return description; } }

        /// <summary>
        /// Creates a performance value with this performance counter and the specified value and total values.
        /// </summary>
        /// <param name="value">The value of this reading.</param>
        /// <param name="total">The total value of this reading.</param>
        /// <returns>A performance value with value and a total value.</returns>
        public PerformanceReading CreateReading(double value, double total)
        {
            // Every CreateReading overload stamps the reading with the application's current time.
            // The value and total are boxed, and the single-value overloads leave the total null.
            return new PerformanceReading(this, AppEnvironment.CurrentTime, value, total);
        }

        /// <summary>
        /// Creates a performance value with this performance counter, the specified value and total values and a timestamp.
        /// </summary>
        /// <param name="value">The value of this reading.</param>
        /// <param name="total">The total value of this reading.</param>
        /// <returns>A performance value with value and a total value.</returns>
        public PerformanceReading CreateReading(long value, long total)
        {
            return new PerformanceReading(this, AppEnvironment.CurrentTime, value, total);
        }

        /// <summary>
        /// Creates a performance value with this performance counter and the specified value and a timestamp.
        /// </summary>
        /// <param name="value">The value of this reading.</param>
        /// <returns>A performance value with a value only.</returns>
        public PerformanceReading CreateReading(double value)
        {
            return new PerformanceReading(this, AppEnvironment.CurrentTime, value, null);
        }

        /// <summary>
        /// Creates a performance value with this performance counter and the specified value and a timestamp.
        /// </summary>
        /// <param name="value">The value of this reading.</param>
        /// <returns>A performance value with a value only.</returns>
        public PerformanceReading CreateReading(long value)
        {
            return new PerformanceReading(this, AppEnvironment.CurrentTime, value, null);
        }
    }
}
