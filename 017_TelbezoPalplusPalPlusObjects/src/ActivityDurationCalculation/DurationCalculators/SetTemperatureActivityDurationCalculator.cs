/*
 * Duration calculator for "SetTemperature" that starts at 1. Whatever measurement arrives, it
 * passes 1 to the base, so measured values never reach the base through this override.
 */
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators
{
    public class SetTemperatureActivityDurationCalculator : PersistableActivityDurationCalculator
    {
        const int DefaultDuration = 1;

        public SetTemperatureActivityDurationCalculator() : base("SetTemperature")
        {
            Duration = DefaultDuration;
        }

        protected override void UpdateDurationMeasurement(double measurement)
        {
            base.UpdateDurationMeasurement(DefaultDuration);
        }
    }
}
