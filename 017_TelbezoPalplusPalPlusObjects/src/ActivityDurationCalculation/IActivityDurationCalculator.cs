/*
 * Contract for objects that compute an integer duration for a named activity, given its data and a
 * current time.
 */
namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation
{
    using Telbezo.Palplus.PalPlusApi;

    public interface IActivityDurationCalculator
    {
        string ActivityName { get; }
        int CalculateDuration(IActivityData activityData, int currentTime);
    }
}
