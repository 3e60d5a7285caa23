/*
 * Duration calculator for the "TransportVialHome" activity that sets the inherited Duration to 18
 * and adds nothing else.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class TransportVialHomeActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        public TransportVialHomeActivityDurationCalculator()
            : base("TransportVialHome")
        {
            Duration = 18;
        }
    }
}
