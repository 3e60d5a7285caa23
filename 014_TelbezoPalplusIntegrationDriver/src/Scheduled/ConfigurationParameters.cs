namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Supported configuration parameters for Batches and Sequences.
    /// </summary>
    public static class ConfigurationParameters
    {
        /// <summary>
        /// The name of the boolean parameter to activate an automatic reset on abort for this sample.
        /// </summary>
        public const string AutomaticResetOnAbort = "AutomaticResetOnAbort";

        /// <summary>
        /// The name of the boolean parameter to activate an automatic reset on error for this sample.
        /// </summary>
        public const string AutomaticResetOnError = "AutomaticResetOnError";

        /// <summary>
        /// The name of the integer parameter to change the buffer time for this sample (between executions).
        /// </summary>
        public const string BufferTime = "BufferTime";

        /// <summary>
        /// The name of the ErrorReactionMode parameter.
        /// </summary>
        public const string ErrorReactionMode = "ErrorReactionMode";

        /// <summary>
        /// The name of the boolean parameter to move the robot back to the home position when the processor goes idle.
        /// </summary>
        public const string ResetRobotWhenGoingIdle = "ResetRobotWhenGoingIdle";

        /// <summary>
        /// The name of the boolean parameter to disable sample stop during a batch run
        /// </summary>
        public const string DisableTerminalStopDuringRun = "DisableTerminalStopDuringRun";
    };
}
