/*
 * Duration calculator for the "TransportVial" activity that sets the inherited Duration to 18 and
 * adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class TransportVialActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public TransportVialActivityDurationCalculator()
            : base("TransportVial")
        {
            Duration = 18;
        }
    }
}
