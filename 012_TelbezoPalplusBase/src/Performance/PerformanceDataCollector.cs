#region

using System;
using System.Collections.Generic;

#endregion

namespace Telbezo.Palplus.Base.Performance
{
    /// <summary>
    /// Definies a service that provides performance data.
    /// </summary>
    public class PerformanceDataCollector
    {
        /// <summary>
        /// Returns the <see cref="PerformanceDataCollector"/> singleton instance.
        /// </summary>
        public static PerformanceDataCollector Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Created once, eagerly, and shared by all callers. The provider list has no locking.
        /// </summary>
        private static readonly PerformanceDataCollector instance = new PerformanceDataCollector();
        private readonly List<IPerformanceDataProvider> providers = new List<IPerformanceDataProvider>();

        private PerformanceDataCollector()
        {
        }

        /// <summary>
        /// Adds a performance provider.
        /// </summary>
        /// <param name="provider">The performance provider to add.</param>
        public void AddPerformanceProvider(IPerformanceDataProvider provider)
        {
            // Adding the same provider twice has no effect. The order in which providers were
            // added is the order they are queried.
            if (!providers.Contains(provider))
                providers.Add(provider);
        }

        /// <summary>
        /// Removes a performance provider.
        /// </summary>
        /// <param name="provider">The performance provider to remove.</param>
        public void RemovePerformanceProvider(IPerformanceDataProvider provider)
        {
            providers.Remove(provider);
        }

        /// <summary>
        /// Enumerates all performance counters known.
        /// </summary>
        public IEnumerable<PerformanceCounter> PerformanceCounters
        {
            // Lazy: providers are enumerated when the caller iterates. Adding or removing a
            // provider while that is happening makes the list enumerator throw.
            get
            {
                foreach (IPerformanceDataProvider provider in providers)
                {
                    foreach (PerformanceCounter counter in provider.PerformanceCounters)
                        yield return counter;
                }
            }
        }

        /// <summary>
        /// Reads all performance data.
        /// </summary>
        /// <param name="category">The category to filter for.
        /// Providers may or may not use the category to filter the result.</param>
        public PerformanceData ReadPerformanceData(PerformanceCounterCategory category)
        {
            // Each call gives a fresh, empty data set that every provider fills in turn. With no
            // providers it stays empty.
            var result = new PerformanceData();
            foreach (IPerformanceDataProvider provider in providers)
                provider.CollectPerformanceData(result, category);
            return result;
        }

        /// <summary>
        /// Resets all providers that provide discreet data. Use this
        /// method to clear old discreet data when beginning a new phase
        /// of measurement.
        /// </summary>
        public void Reset()
        {
            foreach (IPerformanceDataProvider provider in providers)
                provider.Reset();
        }
    }
}
