/*
 * Duration calculator for the "StopPurgeSyringe" activity that sets the inherited Duration to 2
 * and adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class StopPurgeSyringeActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public StopPurgeSyringeActivityDurationCalculator()
            : base("StopPurgeSyringe")
        {
            Duration = 2;
        }
    }
}
