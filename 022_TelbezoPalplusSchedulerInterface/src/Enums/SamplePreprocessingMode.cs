namespace Telbezo.Palplus.SchedulerInterface.Enums
{
    /// <summary>
    /// Determines how a sample is handled by the preprocessor.
    /// </summary>
    public enum SamplePreprocessingMode
    {
        /// <summary>
        /// Ignore predictions, i.e., calculate a schedule for the sample and ignore
        /// any event injection instructions.
        /// </summary>
        CalculateScheduleWithoutForecastEvents,

        /// <summary>
        /// Include predictions, i.e., calculate a schedule for the sample and include
        /// any event injection instructions.
        /// </summary>
        CalculateScheduleWithForecastEvents,

        /// <summary>
        /// Ignore predictions and only execute the sample, ignoring predictions but
        /// including any event injection instructions as part of the script code.
        /// </summary>
        ExecuteWithoutForecastAndInjectEvents,

        /// <summary>
        /// Include predictions and execute the sample, including event injection
        /// instructions as part of the script code.
        /// </summary>
        ExecuteWithForecastAndInjectEvents,
    }
}
