/*
 * Duration calculator for the "StopSpmeAdsorb" activity that sets the inherited Duration to 3 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StopSpmeAdsorbActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StopSpmeAdsorbActivityDurationCalculator()
            : base("StopSpmeAdsorb")
        {
            Duration = 3;
        }

    }
}
