namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Provides means of reading and writing the scheduler settings.
    /// </summary>
    public interface ISchedulerSettingsProvider
    {
        /// <summary>
        /// Reads the scheduler settings.
        /// </summary>
        /// <returns>The current settings.</returns>
        ISchedulerSettings ReadSettings();

        /// <summary>
        /// Writes the new scheduler settings.
        /// </summary>
        /// <param name="newSettings">The new settings.</param>
        /// <returns>The settings that are active after validation and applying the new values.</returns>
        ISchedulerSettings WriteSettings(ISchedulerSettings newSettings);
    }
}
