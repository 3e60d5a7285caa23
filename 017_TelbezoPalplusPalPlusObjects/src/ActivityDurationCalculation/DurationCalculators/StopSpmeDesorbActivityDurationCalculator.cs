/*
 * Duration calculator for the "StopSpmeDesorb" activity that sets the inherited Duration to 3 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StopSpmeDesorbActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StopSpmeDesorbActivityDurationCalculator()
            : base("StopSpmeDesorb")
        {
            Duration = 3;
        }
    }
}
