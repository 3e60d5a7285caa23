/*
 * Contract for receiving an updated duration measurement as a double.
 */
namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation
{
    public interface IActivityDurationObserver
    {
        void UpdateDurationMeasurement(double newDuration);
    }
}
