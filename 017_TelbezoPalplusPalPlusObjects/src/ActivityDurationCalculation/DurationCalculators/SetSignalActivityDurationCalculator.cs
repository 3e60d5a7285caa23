/*
 * Duration calculator for the "SetSignal" activity that reports zero on every call, reading
 * neither the activity data nor the current time.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class SetSignalActivityDurationCalculator : ActivityDurationCalculator
    {

        public SetSignalActivityDurationCalculator()
            :
            base("SetSignal")
        {
        }

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            return 0;
        }
    }
}
