namespace Telbezo.Palplus.PalPlusObjects
{
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Provides the interface for the calculators that are used to distinguish intelligently how long certain activities last.
    /// </summary>
    public interface IActivityDurationCalculator
    {
        /// <summary>
        /// Gets the activity name that a concrete sub-class handles with regards to deciding how long that activity should last.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value that indicates the name of the supported activity.
        /// </value>
        string ActivityName { get; }

        /// <summary>
        /// Calculates the duration, in timeticks, of an activity, regardless if that activity is implemented in an SMH, Script or an Activity object.
        /// </summary>
        /// <param name="activityData">
        /// An <see cref="IActivityData"/> object that denotes a specific implementation of an effectible activity.
        /// </param>
        /// <param name="currentTime">
        /// An <see cref="int"/> value that denotes the current real-time system time, given in UTC.
        /// </param>
        /// <returns>
        /// An <see cref="int"/> value that indicates the number of timeticks that the validated activity should last.
        /// </returns>
        int CalculateDuration(IActivityData activityData, int currentTime);
    }
}
