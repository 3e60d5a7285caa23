namespace Telbezo.Palplus.PalPlusObjects
{
    /// <summary>
    /// Provides an interface that allows for concrete implementations of the interface to be notified when the actual duration of an
    /// activity (identified by the interface provider) is revealed.
    /// </summary>
    public interface IActivityDurationObserver
    {
        /// <summary>
        /// Called by the application to inform the observer how long the activity took, in measured milliseconds.
        /// </summary>
        /// <param name="newDuration">
        /// A <see cref="double"/> value that indicates the amount of duration measurement that the activity actually required.
        /// </param>
        void UpdateDurationMeasurement(double newDuration);
    }
}
