/*
 * Inject-sample calculator for the "InjectSampleGC" activity with a default of 18. It passes the
 * activity's Timer as the start timer and its WaitTimer and WaitTime for the wait branch, then
 * defers to the base logic.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class InjectSampleGcActivityDurationCalculator : InjectSampleActivityDurationCalculator
    {
        public InjectSampleGcActivityDurationCalculator()
            :
            base("InjectSampleGC", 18)
        {
        }

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            InjectSampleGC injectSampleGC = ActivityFactory.Create<InjectSampleGC>(activityData);

            int result = CalculateDuration(injectSampleGC.Timer,
                injectSampleGC.WaitTimer,
                injectSampleGC.WaitTime,
                currentTime);

            return result;
        }
    }
}
