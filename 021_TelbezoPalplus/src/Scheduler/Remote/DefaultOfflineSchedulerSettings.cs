/*
 * Holds the offline scheduler's settings and testing parameters as plain properties, filled with
 * fixed defaults when an instance is created. Most properties can be changed afterwards.
 * ScriptSyntaxVersion and MaximumScriptSize have private setters, so here they keep their
 * constructor values. The script size limit comes from OfflineSchedulerService, so the settings
 * object and the service share one constant.
 */
using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    /// ISchedulerSettings implementation for the offline scheduler
    /// </summary>
    internal class DefaultOfflineSchedulerSettings : ISchedulerSettings, ISchedulerTestingParameters
    {
        public int BufferTime { get; set; }

        public SchedulerAccessMode AccessMode { get; set; }

        public bool ResetRobotWhenGoingIdle { get; set; }

        public bool TemporarySuppressResetRobot { get; set; }

        public bool AutomaticResetOnAbort { get; set; }

        public bool AutomaticResetOnError { get; set; }

        public ErrorReaction ErrorReactionMode { get; set; }

        /// <summary>
        /// Set only in the constructor, so every instance reports the same syntax version.
        /// </summary>
        public string ScriptSyntaxVersion { get; private set; }

        public long MaximumScriptSize { get; private set; }

        public bool EnableDebugInExecutionLog { get; set; }

        public bool DisableTerminalStopDuringRun { get; set; }

        public int MaximumSamplesToPlanInAdvance { get; set; }

        public int MaximalSubBatchSize { get; set; }

        public TimeSpan FittingResolution { get; set; }

        public int FurtherSamplesDependencyFactor { get; set; }

        public int MaxHoldTimeWhenAddingFurtherSamplesUntilBatchActuallyRunning { get; set; }

        /// <summary>
        /// Internal, so only this assembly creates instances; OfflineSchedulerService creates one
        /// as its stored settings and a fresh one in WriteSchedulerSettings(newSettings).
        /// </summary>
        internal DefaultOfflineSchedulerSettings()
        {
            this.BufferTime = 0;
            this.AccessMode = SchedulerAccessMode.Shared;
            this.ResetRobotWhenGoingIdle = true;
            this.AutomaticResetOnAbort = true;
            this.TemporarySuppressResetRobot = false;
            this.AutomaticResetOnError = true;
            this.MaximumSamplesToPlanInAdvance = 0;
            this.ErrorReactionMode = ErrorReaction.OnErrorAbortAllSamples;
            this.ScriptSyntaxVersion = "0.1";
            // Taken from the service constant so the reported limit matches the offline service.
            this.MaximumScriptSize = OfflineSchedulerService.MaximumScriptSizeOffline;
            this.FittingResolution = TimeSpan.FromSeconds(10);
            this.MaximalSubBatchSize = 10;
            this.FurtherSamplesDependencyFactor = 6;
            this.MaxHoldTimeWhenAddingFurtherSamplesUntilBatchActuallyRunning = 60;
        }
    }
}
