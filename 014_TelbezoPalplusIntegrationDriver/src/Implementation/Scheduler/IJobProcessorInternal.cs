using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Internal job processor that schedules, runs, pauses and recovers job batches.
    /// </summary>
    internal interface IJobProcessorInternal : IDisposable
    {
        /// <summary>
        /// Gets the batch strategy that is used
        /// </summary>
        IBatchStrategy Strategy { get; }

        /// <summary>
        /// All jobs of all batches.
        /// </summary>
        IEnumerable<IJobInfoInternal> AllJobInfos { get; }

        /// <summary>
        /// All batches known to the processor.
        /// </summary>
        IEnumerable<IJobBatchInternal> Batches { get; }

        /// <summary>
        /// Gets/sets the client id for recovery points.
        /// </summary>
        Guid ClientId { get; set; }

        /// <summary>
        /// The batch being processed now.
        /// </summary>
        IJobBatchInternal CurrentBatch { get; }

        /// <summary>
        /// The driver the processor works for.
        /// </summary>
        IPalPlusDriverInternal Driver { get; }

        /// <summary>
        /// Service that runs the samples; set by Attach.
        /// </summary>
        ISampleExecutionService ExecutionService { get; }

        /// <summary>
        /// Protocol features of the connected instrument.
        /// </summary>
        IProtocolFeatures Features { get; }

        /// <summary>
        /// Tells whether any sample is running.
        /// </summary>
        bool HasSamplesRunning { get; }

        /// <summary>
        /// Role name of the processor.
        /// </summary>
        String Role { get; set; }

        /// <summary>
        /// Processor for the individual runs.
        /// </summary>
        IRunProcessorInternal RunProcessor { get; }

        /// <summary>
        /// Raised when the processor becomes idle or busy.
        /// </summary>
        event EventHandler<EventArgs> IdleStateChanged;

        // Events
        event EventHandler<JobBatchEventArgs> JobBatchCompleted;

        /// <summary>
        /// Raised when a batch has been paused.
        /// </summary>
        event EventHandler JobBatchIsPaused;

        /// <summary>
        /// Raised when a batch starts.
        /// </summary>
        event EventHandler<JobBatchEventArgs> JobBatchStarted;

        /// <summary>
        /// Raised when the timing of a batch changes.
        /// </summary>
        event EventHandler<JobBatchTimingUpdatedEventArgs> JobBatchTimingUpdate;

        /// <summary>
        /// Raised when a job changes.
        /// </summary>
        event EventHandler<JobEventArgs> JobUpdated;

        // Methods
        void AbortAll();

        /// <summary>
        /// Connects the execution and maintenance services; Detach releases them.
        /// </summary>
        void Attach(ISampleExecutionService executionService, IMachineMaintenanceService maintenanceService);

        /// <summary>
        /// Removes all batches and jobs.
        /// </summary>
        void Clear();

        /// <summary>
        /// Creates a new empty batch.
        /// </summary>
        IJobBatchInternal CreateBatch();

        /// <summary>
        /// Releases the services connected by Attach.
        /// </summary>
        void Detach();

        /// <summary>
        /// Raises JobBatchTimingUpdate.
        /// </summary>
        void FireBatchJobTimingUpdateEvent();

        /// <summary>
        /// Looks up a job by its sample id.
        /// </summary>
        IJobInfo GetJobInfo(string sampleId);

        // Helper methods
        TimeSpan GetJobRemainingTime(string jobId);

        /// <summary>
        /// Timing status of the current job sequence.
        /// </summary>
        BatchTimingStatus GetJobSequenceTimingStatus();

        /// <summary>
        /// Tells whether any batch holds the sample.
        /// </summary>
        bool HasSample(string sampleId);

        /// <summary>
        /// Raises JobBatchIsPaused.
        /// </summary>
        void OnJobBatchIsPaused();

        /// <summary>
        /// Restores the processor's state for an earlier client id.
        /// </summary>
        void RecoverState(Guid clientId);

        /// <summary>
        /// Asks for a pause; the result tells whether the request was accepted.
        /// </summary>
        bool RequestPause();

        /// <summary>
        /// Continues after a pause; the result tells whether it did.
        /// </summary>
        bool Resume();

        /// <summary>
        /// Runs the specified batch decoupling execution from the caller.
        /// </summary>
        /// <param name="batch">jobSampleBatch to be executed</param>
        void RunBatch(IJobBatchInternal batch);

        /// <summary>
        /// Starts computing the schedule at the given time resolution; the result tells whether it
        /// started.
        /// </summary>
        bool StartCalculateSchedule(IJobBatchInternal batch, TimeSpan fittingResolution);

        /// <summary>
        /// Stop a batch, that is currently executing.
        /// Not batch specific, yet.
        /// Is used during Scheduler cleanup for aborting the batch before shutting down.
        /// </summary>
        void StopAll();

        /// <summary>
        /// Converts a robot clock time to local time using PalOffsetTime.
        /// </summary>
        DateTime ToCorrectedTime(DateTime robotTime);

        /// <summary>
        /// Adds samples to the batch already running; the out value holds that batch on success.
        /// </summary>
        bool TryAddSamplesToRunningBatch(Dictionary<ISampleDescription, ISamplePosition> samplesToAdd, out IJobInfoBatch runningBatch);

        /// <summary>
        /// Returns the batch with this sequence id.
        /// </summary>
        IJobBatchInternal GetBatch(uint sequenceId);

        /// <summary>
        /// Hands out the next batch id in the compatible id scheme.
        /// </summary>
        uint GetNextCompatibilityBatchId();

        /// <summary>
        /// Handler for the strategy's batch finished event.
        /// </summary>
        void OnBatchStrategyBatchFinished(object sender, JobBatchEventArgs batchEventArgs);

        /// <summary>
        /// Handler for the strategy's batch started event.
        /// </summary>
        void OnBatchStrategyBatchStarted(object sender, JobBatchEventArgs batchEventArgs);

        /// <summary>
        /// Raises JobUpdated.
        /// </summary>
        void OnJobUpdated(JobEventArgs args);

        /// <summary>
        /// Offset between the robot clock and the local clock, used by ToCorrectedTime.
        /// </summary>
        TimeSpan PalOffsetTime { get; set; }
    }
}
