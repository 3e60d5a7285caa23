/*
 * Duration calculator for the "StartSpmeInject" activity that sets the inherited Duration to 8 and
 * reads no activity parameters.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StartSpmeInjectActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StartSpmeInjectActivityDurationCalculator()
            :
            base("StartSpmeInject")
        {
                Duration = 8;
        }
    }
}
