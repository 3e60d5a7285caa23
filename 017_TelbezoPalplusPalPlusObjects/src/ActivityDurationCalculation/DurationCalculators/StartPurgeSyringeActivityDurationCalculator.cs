/*
 * Duration calculator for the "StartPurgeSyringe" activity that sets the inherited Duration to 2
 * and adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StartPurgeSyringeActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StartPurgeSyringeActivityDurationCalculator()
            : base("StartPurgeSyringe")
        {
            Duration = 2;
        }
    }
}
