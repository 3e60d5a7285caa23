/*
 * Duration calculator for the "MoveToObject" activity that sets the inherited Duration to 7 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class MoveToObjectActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public MoveToObjectActivityDurationCalculator() : base("MoveToObject")
        {
            Duration = 7;
        }
    }
}
