/*
 * Duration calculator for the "PenetrateObject" activity that sets the inherited Duration to 2 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class PenetrateObjectActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public PenetrateObjectActivityDurationCalculator() : base("PenetrateObject")
        {
            Duration = 2;
        }
    }
}
