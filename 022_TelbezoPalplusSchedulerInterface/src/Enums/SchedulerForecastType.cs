namespace Telbezo.Palplus.SchedulerInterface.Enums
{
    /// <summary>
    /// The type of predictions the scheduler can handle.
    /// </summary>
    public enum SchedulerForecastType
    {
        /// <summary>
        /// The scheduler handles only forecast events that cannot be altered by the
        /// client, i.e., occurrences that are forecast by the scheduler using
        /// black-box modules.
        /// </summary>
        OnlyForecast,

        /// <summary>
        /// The scheduler handles all types of forecast events, i.e., also forecast
        /// occurrences that are specified by clients as tasks.
        /// </summary>
        All,
    }
}
