using System;
using System.Text;

namespace Telbezo.Palplus.Base.Performance
{
    /// <summary>
    /// Defines a single performance reading.
    /// </summary>
    /// <remarks>
    /// Performance readings are used by clients to display the host underlying's performance.
    /// </remarks>
    public struct PerformanceReading
    {
        private readonly PerformanceCounter counter;
        private readonly DateTime timestamp;
        /// <summary>
        /// The value and total are kept as object so both long and double readings fit. Each is
        /// turned into a double only when formatted.
        /// </summary>
        private readonly object value;
        private readonly object total;

        /// <summary>
        /// Creates a reading with the given performance counter, timestamp, value an optional total.
        /// </summary>
        /// <param name="counter">The reading's performance performance counter.</param>
        /// <param name="timestamp">The reading's timestamp.</param>
        /// <param name="value">The reading's value.</param>
        /// <param name="total">The reading's total.</param>
        internal PerformanceReading(PerformanceCounter counter, DateTime timestamp, object value, object total)
        {
            this.counter = counter;
            this.timestamp = timestamp;
            this.value = value;
            this.total = total;
        }

        /// <summary>
        /// Gets the reading's performance counter.
        /// </summary>
        public PerformanceCounter PerformanceCounter { get { return counter; } }

        /// <summary>
        /// Gets the reading's timestamp.
        /// </summary>
        public DateTime Timestamp { get { return timestamp; } }

        /// <summary>
        /// Gets the reading's value.
        /// </summary>
        public object Value { get { return value; } }

        /// <summary>
        /// Gets the reading's total.
        /// </summary>
        public object Total { get { return total; } }

        /// <summary>
        /// Gets a value indicating whether the reading has a total.
        /// </summary>
        public bool HasTotal { get { return total != null; } }

        /// <summary>
        /// Gets the value part formatted as a string.
        /// </summary>
        public string ValueAsString
        {
            // The culture is passed as a format argument, not as the IFormatProvider, so the
            // current thread culture decides separators. This throws if the reading is
            // default(PerformanceReading), because the counter is then null.
            get { return String.Format(counter.FormatString, Convert.ToDouble(value), AppEnvironment.CurrentUICulture); }
        }

        /// <summary>
        /// Gets the total part formatted as a string.
        /// </summary>
        public string TotalAsString
        {
            get
            {
                // A reading without a total gives null here rather than an empty string.
                if (total == null) return null;
                return String.Format(counter.FormatString, Convert.ToDouble(total), AppEnvironment.CurrentUICulture);
            }
        }

        /// <summary>
        /// Returns a string describing the reading.
        /// </summary>
        /// <returns>A string describing the instance.</returns>
        public override string ToString()
        {
            var buffer = new StringBuilder();
            buffer.Append(counter.Name);
            buffer.Append(": ");
            buffer.Append(ValueAsString);
            // Output looks like "name: value" or "name: value / total". For example, "Mem: 12.5 /
            // 100".
            if (total != null)
            {
                buffer.Append(" / ");
                buffer.Append(TotalAsString);
            }
            return buffer.ToString();
        }
    }
}
