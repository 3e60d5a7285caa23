/*
 * Callback that receives a newly measured duration as a double.
 */
namespace Telbezo.Palplus.Base.Performance
{
    public delegate void UpdateDurationMeasurement(double newDuration);
}
