/*
 * Abstract base that gives its subclasses, such as the StartTimer and WaitForTimer calculators,
 * one static map from timer index to start time, shared across all their instances.
 */
using System.Collections.Generic;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal abstract class TimerActivityDurationCalculator : ActivityDurationCalculator
    {
        protected TimerActivityDurationCalculator(string activityName)
            :
            base(activityName)
        {
        }

        protected static IDictionary<int, int> startedTimers = new Dictionary<int, int>();
    }
}
