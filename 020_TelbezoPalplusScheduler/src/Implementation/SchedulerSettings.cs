using Telbezo.Palplus.SampleLibrary;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System;

namespace Telbezo.Palplus.Scheduler.Implementation
{
    /// <summary>
    /// Plain settings holder with no validation: any BufferTime, MaximumScriptSize or
    /// ScriptSyntaxVersion, including negative values or null, is stored as given, so consumers
    /// must check ranges themselves. Copy Default when a consistent starting set is needed, since a
    /// bare new SchedulerSettings leaves the reset flags false and ScriptSyntaxVersion null, unlike
    /// Default, which turns on all three automatic resets.
    /// </summary>
    public class SchedulerSettings : ISchedulerSettings
    {
        /// <summary>
        /// Gets or sets the buffer time.
        /// </summary>
        public Int32 BufferTime { get; set; }
        /// <summary>
        /// Gets or sets the access mode.
        /// </summary>
        /// <value>
        /// The access mode.
        /// </value>
        public SchedulerAccessMode AccessMode { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [reset robot when going idle].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [reset robot when going idle]; otherwise, <c>false</c>.
        /// </value>
        public Boolean ResetRobotWhenGoingIdle { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [suppress automatic reset] during creation in the UI
        /// </summary>
        /// <value>
        ///   <c>true</c> if [suppress automatic reset]; otherwise, <c>false</c>.
        /// </value>
        public Boolean TemporarySuppressResetRobot { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [automatic reset on abort].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic reset on abort]; otherwise, <c>false</c>.
        /// </value>
        public Boolean AutomaticResetOnAbort { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [automatic reset on error].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic reset on error]; otherwise, <c>false</c>.
        /// </value>
        public Boolean AutomaticResetOnError { get; set; }
        /// <summary>
        /// Gets or sets the error reaction mode.
        /// </summary>
        /// <value>
        /// The error reaction mode.
        /// </value>
        public ErrorReaction ErrorReactionMode { get; set; }
        /// <summary>
        /// Gets or sets the script syntax version.
        /// </summary>
        /// <value>
        /// The script syntax version.
        /// </value>
        public String ScriptSyntaxVersion { get; set; }
        /// <summary>
        /// Gets or sets the maximum script size.
        /// </summary>
        /// <value>
        /// The maximum script size.
        /// </value>
        public Int64 MaximumScriptSize { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable debug in execution log].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable debug in execution log]; otherwise, <c>false</c>.
        /// </value>
        public Boolean EnableDebugInExecutionLog { get; set; }
        /// <summary>
        /// gets or sets wheather the terminal stop shall be disabled
        /// </summary>
        public Boolean DisableTerminalStopDuringRun { get; set; }
        public Int32 MaximalSubBatchSize { get; set; }
        public TimeSpan FittingResolution { get; set; }
        public Int32 FurtherSamplesDependencyFactor { get; set; }
        public Int32 MaxHoldTimeWhenAddingFurtherSamplesUntilBatchActuallyRunning { get; set; }

        /// <summary>
        /// Gets a new instance holding the default scheduler settings.
        /// </summary>
        /// <returns>A new instance holding the default scheduler settings.</returns>
        public static SchedulerSettings Default
        {
            // Because this getter reads SchedulerConfiguration.Instance, using Default requires
            // that configuration to be reachable; a failure there surfaces here.
            get
            {
                // Each read builds a new instance, so a caller may change the returned object
                // without affecting later defaults. MaximumScriptSize is read from
                // SchedulerConfiguration.Instance at that moment, so the default follows the
                // current configuration rather than a fixed number.
                return new SchedulerSettings
                {
                    BufferTime = 0,
                    AccessMode = SchedulerAccessMode.Shared,                    
                    ResetRobotWhenGoingIdle = true,
                    TemporarySuppressResetRobot = false,
                    AutomaticResetOnAbort = true,
                    AutomaticResetOnError = true,
                    ErrorReactionMode = ErrorReaction.OnErrorAbortAllSamples,
                    ScriptSyntaxVersion = "0.1",
                    MaximumScriptSize = SchedulerConfiguration.Instance.MaximumScriptSize,
                    EnableDebugInExecutionLog = false,
                    DisableTerminalStopDuringRun = false
                };
            }
        }
    }
}
