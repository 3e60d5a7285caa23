namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Collector keys as constants.
    /// Can be used when reading the DataPackages.
    /// </summary>
    public class CollectorKeys
    {
        /// <summary>
        /// Key for StatusMessageChanged
        /// </summary>
        public const string StatusMessageChanged = "StatusMessageChanged";

        /// <summary>
        /// error message key
        /// </summary>
        public const string ErrorMessage = "ErrorMessage";

        /// <summary>
        /// Schedule started key.
        /// </summary>
        public const string StartSchedule = "StartSchedule";
        /// <summary>
        /// Schedule data updated key.
        /// </summary>
        public const string UpdateSchedule = "UpdateSchedule";
        /// <summary>
        /// Schedule finished key
        /// </summary>
        public const string FinishedSchedule = "FinishedSchedule";

        /// <summary>
        /// Sample state changed
        /// </summary>
        public const string SampleStateChanged = "SampleStateChanged";

    }



    /// <summary>
    /// Collector keys as constants for scheduler V4
    /// Can be used when reading the DataPackages.
    /// </summary>
    public class CollectorKeysV4
    {
        /// <summary>
        /// Key to determine that data package contains ActionBlockUpdateV4 data
        /// </summary>
        public const string ActionBlockUpdate = "ActionBlockUpdateV4";


    }
}
