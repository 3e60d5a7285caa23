/*
 * Duration calculator for the "StartSpmeAdsorb" activity that sets the inherited Duration to 20
 * and adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StartSpmeAdsorbActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StartSpmeAdsorbActivityDurationCalculator()
            : base("StartSpmeAdsorb")
        {
            Duration = 20;
        }

    }
}
