/*
 * Named source of performance counters that fills a PerformanceData reading for the requested
 * category flags and can reset its state.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Performance
{
    public interface IPerformanceDataProvider
    {
        String Name { get; }
        IEnumerable<PerformanceCounter> PerformanceCounters { get; }
        void CollectPerformanceData(PerformanceData readings, PerformanceCounterCategory category);
        void Reset();
    }
}
