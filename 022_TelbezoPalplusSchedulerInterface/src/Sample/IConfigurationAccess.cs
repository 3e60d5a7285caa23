namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Provides methods on how to access (read and modify) the scheduler settings.
    /// </summary>
    public interface IConfigurationAccess
    {
        /// <summary>
        /// Reads the scheduler settings.
        /// </summary>
        /// <returns>The current settings.</returns>
        ISchedulerSettings ReadSchedulerSettings();

        /// <summary>
        /// Writes the new scheduler settings if the client is permitted to write and has not hit the write rate limit.
        /// </summary>
        /// <param name="clientId">The name of the client to use for permission checks.</param>
        /// <param name="newSettings">The new settings.</param>
        /// <returns>The settings that are active after validation for the given client, having read and write access.</returns>
        ISchedulerSettings WriteSchedulerSettings(string clientId, ISchedulerSettings newSettings);

        /// <summary>
        /// Returns general logging information and all current values in a flat string.
        /// </summary>
        /// <returns>The requested global information.</returns>
        string GetSystemInformation();

        /// <summary>
        /// Gets the access mode to use which is stored in the cluster configuration.
        /// </summary>
        /// <returns>The txt based system's access mode.</returns>
        SchedulerAccessMode GetAccessMode();

        /// <summary>
        /// Sets the new access mode for all scheduler clients.
        /// The update of the mode is limited to once per minute.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        /// <param name="newMode">The new mode to use.</param>
        void SetAccessMode(string clientId, SchedulerAccessMode newMode);
    }
}
