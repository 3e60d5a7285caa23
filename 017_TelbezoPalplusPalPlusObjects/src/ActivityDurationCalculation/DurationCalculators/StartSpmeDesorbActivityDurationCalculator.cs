/*
 * Duration calculator for the "StartSpmeDesorb" activity that sets the inherited Duration to 10
 * and adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StartSpmeDesorbActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StartSpmeDesorbActivityDurationCalculator()
            : base("StartSpmeDesorb")
        {
            Duration = 10;
        }
    }
}
