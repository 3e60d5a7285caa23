/*
 * Duration calculator for the "SetAgitator" activity that sets the inherited Duration to 1 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class SetAgitatorActivityDurationCalculator : PersistableActivityDurationCalculator
    {

        public SetAgitatorActivityDurationCalculator()
            : base("SetAgitator")
        {
            Duration = 1;
        }
    }
}
