/*
 * Duration calculator for the "StopSpmeInject" activity that sets the inherited Duration to 3 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StopSpmeInjectActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StopSpmeInjectActivityDurationCalculator()
            : base("StopSpmeInject")
        {
            Duration = 3;
        }
    }
}
