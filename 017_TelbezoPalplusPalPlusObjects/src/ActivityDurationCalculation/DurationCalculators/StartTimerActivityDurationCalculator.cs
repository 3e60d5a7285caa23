/*
 * Records when a timer starts so a later step waiting on that timer can work out how long is left.
 * The start itself is reported as taking zero time.
 */
using System.Collections.Generic;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class StartTimerActivityDurationCalculator : TimerActivityDurationCalculator
    {
        public StartTimerActivityDurationCalculator()
            :
            base("StartTimer")
        {

        }

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            StartTimer startTimer = ActivityFactory.Create<StartTimer>(activityData);

            if (ParameterUtils.AllParametersHaveValues(new IParameterAccessor[] { startTimer.Timer }))
            {
                int index = startTimer.Timer.Value;
                // Removing then adding overwrites an earlier start of the same timer index in the
                // shared static map. If the timer parameter is unset, nothing is recorded.
                startedTimers.Remove(index);
                startedTimers.Add(index, currentTime);
            }
            return 0;
        }
    }
}
