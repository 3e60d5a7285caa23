/*
 * Duration calculator for the "MoveToHome" activity that sets the inherited Duration to 4 and adds
 * nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class MoveToHomeActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public MoveToHomeActivityDurationCalculator()
            : base("MoveToHome")
        {
            Duration = 4;
        }
    }
}
