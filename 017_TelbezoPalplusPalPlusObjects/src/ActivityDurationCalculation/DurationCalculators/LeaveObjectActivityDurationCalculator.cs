/*
 * Duration calculator for the "LeaveObject" activity that sets the inherited Duration to 3 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class LeaveObjectActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public LeaveObjectActivityDurationCalculator() : base("LeaveObject")
        {
            Duration = 3;
        }
    }
}
