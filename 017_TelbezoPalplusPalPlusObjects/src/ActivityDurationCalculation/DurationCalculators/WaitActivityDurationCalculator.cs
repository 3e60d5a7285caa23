/*
 * Estimates a "Wait" activity as its Time parameter converted to seconds, ignoring the current
 * time.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    internal class WaitActivityDurationCalculator : ActivityDurationCalculator
    {

        public WaitActivityDurationCalculator()
            :
            base("Wait")
        {}

        public override int CalculateDuration(IActivityData activityData, int currentTime)
        {
            // The global-qualified name selects the Wait activity class from the Activities
            // namespace.
            return ConvertToSeconds(ActivityFactory.Create<global::Telbezo.Palplus.PalPlusObjects.Activities.Wait>(activityData).Time);
        }
    }
}
