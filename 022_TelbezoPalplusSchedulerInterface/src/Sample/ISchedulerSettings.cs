namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines the parameters of the scheduler.
    /// </summary>
    public interface ISchedulerSettings : ISchedulerTestingParameters
    {
        /// <summary>
        /// The robot return to and wait time in milliseconds
        /// </summary>
        int BufferTime { get; set; }

        /// <summary>
        /// The access mode, the server is actually working in. If a possibility to change data is known, this should
        /// be done without touching this configuration setting.
        /// </summary>
        SchedulerAccessMode AccessMode { get; set; }

        /// <summary>
        /// If true, robot will do a snake move to central stack position after all samples finished execution.
        /// </summary>
        bool ResetRobotWhenGoingIdle { get; set; }

        /// <summary>
        /// If an error occurs, the robot will initiate a reset.
        /// </summary>
        bool AutomaticResetOnAbort { get; set; }

        /// <summary>
        /// If an error occurs, the robot will initiate a reset.
        /// </summary>
        bool AutomaticResetOnError { get; set; }

        /// <summary>
        /// Defines how the sample execution reacts to errors happening in a single or a batch sample execution.
        /// Either it aborts the complete batch, or continues with the next sample.
        /// </summary>
        ErrorReaction ErrorReactionMode { get; set; }

        /// <summary>
        /// The syntax taken for the scripting engine.
        /// </summary>
        string ScriptSyntaxVersion { get; }

        /// <summary>
        /// The maximum size a script may have in bytes.
        /// </summary>
        long MaximumScriptSize { get; }

        /// <summary>
        /// Marks if debug entries should appear in the execution log.
        /// Use this before delivering the system.
        /// </summary>
        bool EnableDebugInExecutionLog { get; set; }

        /// <summary>
        /// Defines whether the loading of a new run is possible even though the scheduler is still
        /// running. Thus, the Terminal Stop has no influence.
        /// </summary>
        bool DisableTerminalStopDuringRun { get; set; }
    }
}
