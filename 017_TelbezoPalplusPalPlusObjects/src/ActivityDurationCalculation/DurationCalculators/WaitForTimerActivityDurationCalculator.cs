/*
 * Estimates how long a WaitForTimer step lasts from the start time recorded in the shared map,
 * such as by StartTimer. An unknown timer gives 0, and a found entry is removed, so each recorded
 * start serves one wait.
 */
using System.Collections.Generic;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class WaitForTimerActivityDurationCalculator : TimerActivityDurationCalculator
    {

        public WaitForTimerActivityDurationCalculator()
            :
            base("WaitForTimer")
        {

        }

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            WaitForTimer waitForTimer = ActivityFactory.Create<WaitForTimer>(activityData);

            int waitTime = ConvertToSeconds(waitForTimer.Time);

            int index = waitForTimer.Timer.Value;
            if (!startedTimers.ContainsKey(index))
            {
                return 0;
            }
            int startedTime = startedTimers[index];
            startedTimers.Remove(index);

            // Example: a timer started at 40, now 55, with a wait of 30 seconds gives 40 - 55 + 30
            // = 15. A result below zero becomes 0.
            int result = startedTime - currentTime + waitTime;
            if (result < 0)
            {
                result = 0;
            }

            return result;
        }
    }
}
