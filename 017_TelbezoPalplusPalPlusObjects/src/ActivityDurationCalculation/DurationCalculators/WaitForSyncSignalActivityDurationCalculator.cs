/*
 * Duration calculator for "WaitForSyncSignal" that reports zero on every call, reading neither the
 * activity data nor the current time.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class WaitForSyncSignalActivityDurationCalculator : ActivityDurationCalculator
    {

        public WaitForSyncSignalActivityDurationCalculator()
            :
            base("WaitForSyncSignal")
        {
        }

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            return 0;
        }
    }
}
