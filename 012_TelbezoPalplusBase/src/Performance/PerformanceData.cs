#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace Telbezo.Palplus.Base.Performance
{
    /// <summary>
    /// Defines a performance data set holding a list of readings.
    /// </summary>
    public class PerformanceData
    {
        private readonly List<PerformanceReading> readings = new List<PerformanceReading>();

        /// <summary>
        /// Gets the reading with the specified counter.
        /// </summary>
        /// <param name="counterName">The counter name used to identify the requested reading.</param>
        /// <returns>The first reading having the specified performance counter name.</returns>
        public PerformanceReading this[string counterName]
        {
            // Returns the first match. When nothing matches you get default(PerformanceReading),
            // whose PerformanceCounter is null, not an exception.
            get { return readings.FirstOrDefault(candidate => candidate.PerformanceCounter.Name == counterName); }
        }

        /// <summary>
        /// Enumerates all readings known.
        /// </summary>
        public IEnumerable<PerformanceReading> Readings { get { return readings; } }

        public void AddReading(PerformanceReading reading)
        {
            // Default readings are silently dropped, which keeps the indexer's lookup from
            // dereferencing a null counter.
            if (reading.PerformanceCounter != null)
            {
                readings.Add(reading);
            }
        }
    }
}
