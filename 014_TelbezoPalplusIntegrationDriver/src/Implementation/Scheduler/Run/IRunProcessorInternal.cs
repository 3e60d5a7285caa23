using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
    /// <summary>
    /// What the run processor is doing; Idle means no calculation-only or batch run is active.
    /// </summary>
    internal enum RunType
    {
        Idle,
        CalculationOnly,
        Batch
    }

    /// <summary>
    /// Owns timing calculation for a run and raises start, stop and sample update events; being
    /// disposable, it must be disposed when no longer needed.
    /// </summary>
    internal interface IRunProcessorInternal : IDisposable
    {
        /// <summary>
        /// Occurs when a run is started or stopped (calculation-only or batch).
        /// </summary>
        event EventHandler<RunProcessorArgs> OnRunStartedOrStopped;

        /// <summary>
        /// Occurs when samples in the current run are being updated. This indicates
        /// frequent updates for item-by-item tracking, not batch status.
        /// </summary>
        event EventHandler<RunProcessorSamplesUpdateArgs> OnSamplesUpdated;

        /// <summary>
        /// Gets a value indicating if the timed run is currently
        /// started or stopped.
        /// </summary>
        bool IsStarted { get; }

        /// <summary>
        /// Gets the last message logged
        /// </summary>
        string LastMessage { get; }

        /// <summary>
        /// Gets the current timing status of the calculation or batch run.
        /// </summary>
        BatchTimingStatus CurrentSequenceTimingStatus { get; }

        /// <summary>
        /// Start of execution, from which sample timings are measured.
        /// </summary>
        DateTime ExecutionStartTime { get; }
        /// <summary>
        /// Offset applied to device time when aligning it with local time.
        /// </summary>
        TimeSpan PalOffsetTime { get; }

        /// <summary>
        /// Discards the current run's timing and sample data.
        /// </summary>
        void Clear();

        /// <summary>
        /// Creates new BatchTimingUpdatedEventArgs for the fitting results receiver with current calculation result and sequence data.
        /// </summary>
        /// <returns></returns>
        JobBatchTimingUpdatedEventArgs CreateSequenceTimingUpdatedEventArgs();

        /// <summary>
        /// Raises the timing update on demand instead of waiting for the timer.
        /// </summary>
        void EmitSequenceTimingUpdate();

        /// <summary>
        /// Returns the active timing for one job, identified by its string id.
        /// </summary>
        TimeSpan GetActiveSequenceTiming(string jobId);

        SampleDataDto[] GetSampleBatchDataDto();

        /// <summary>
        /// Returns false when no active timing entry exists for the sample id.
        /// </summary>
        bool RemoveActiveSequenceTimingSample(string sampleId);

        /// <summary>
        /// Starts a calculation-only run. Use LightNodeScriptHostScheduler.Instance.JobProcessor.StartBatch away from a script or include in startup script. Use LightNodeScriptHostScheduler.Instance.JobProcessor.StopBatch to stop the run
        ///  
        /// </summary>
        /// <param name="fittingResolution">The resolution at which to check the peak fit. Defaults to 5 seconds.</param>
        /// <param name="localStartTime">The local start time from which to calculate SOT for child samples. Uses TimeService.Instance.LocalTime by default.</param>
        /// <param name="batch">The batch entity iteself.</param>
        /// <returns>true if timing is running otherwise false</returns>
        bool StartCalculationOnly(IJobBatchInternal batch,
                                                TimeSpan fittingResolution,
                                                DateTime? localStartTime = null);

        /// <summary>
        /// Stops only the periodic timing update; the run itself keeps going.
        /// </summary>
        void StopBatchTimingUpdatedTimer();
    }
}
