using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies
{
    /// <summary>
    /// Interface for execution strategies for Batches used by the Job Processor
    /// </summary>
    internal interface IBatchStrategy : IDisposable
    {
        /// <summary>
        ///     Occurs when a new batch is started.
        /// </summary>
        event EventHandler<JobBatchEventArgs> OnBatchStarted;

        /// <summary>
        /// Occurs when a any jobs or sequences' state is updated
        /// </summary>
        event EventHandler<JobEventArgs> OnJobUpdated;

        /// <summary>
        /// Occurs when a batch is finished (but is not yet guaranteed to be flushed).
        /// </summary>
        event EventHandler<JobBatchEventArgs> OnBatchFinished;

        /// <summary>
        /// Creates a new instance of an IJobInfoBatch.
        /// </summary>
        IJobInfoBatch CreateBatch();

        /// <summary>
        /// prepares and sets up the initial batch for execution
        /// </summary>
        void Initialize(IJobInfoBatch batch);

        /// <summary>
        /// Updates the state of the Job Info for state tracking of the strategy
        /// </summary>
        /// <param name="jInfo"></param>
        /// <param name="newState"></param>
        void UpdateJobState(IJobInfoInternal jInfo, SampleState newState);

        /// <summary>
        /// Executes the batch
        /// </summary>
        void ExecuteBatch(IJobInfoBatch batch);

        /// <summary>
        /// Tracks the state of currently running jobs
        /// </summary>
        IRunningJobsStrategy RunningJobsStrategy { get; }

    }
}
