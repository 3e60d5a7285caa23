using System;

using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V46
{
    /// <summary>
    /// Basic Strategy for running jobs in a sequence using most recent scheduler events provided by FW 4.6 and above: ExecutionService Events.
    /// </summary>
    internal class BatchStrategyV46NewSchedulerClean : BatchStrategy, IBatchStrategy
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Fires when batch is finished.
        /// </summary>
        public event EventHandler<JobBatchEventArgs> OnBatchFinished;

        /// <summary>
        /// Fires when job is updated.
        /// </summary>
        public event EventHandler<JobEventArgs> OnJobUpdated;

        /// <summary>
        /// Fires when batch is started.
        /// </summary>
        public event EventHandler<JobBatchEventArgs> OnBatchStarted;

        /// <summary>
        /// Construction.  
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <param name="runningJobsStrategy">jobsStrategy to use.</param>
        internal BatchStrategyV46NewSchedulerClean([NotNull] IJobProcessorInternal processor, [NotNull] IRunningJobsStrategy runningJobsStrategy) : base(
            processor,
            runningJobsStrategy)
        {
            Information = "Batch Strategy for FW 4.6 and above which implements the new clean events Scheme solely.";

            if (!Features.IsActive(ProtocolFeatures.V46NewSchedulerWithProperlyDefinedBatchEvents))
            {
                throw new DriverProtocolFeatureMissingException(ProtocolFeatures.V46NewSchedulerWithProperlyDefinedBatchEvents.ToString());
            }

            // These handlers come in addition to the ones RunningJobsStrategyV413 may have
            // registered. Both react to the same event independently, and their order is not
            // defined here.
            ExecutionService.SequenceStarted += OnSequenceStarted;
            ExecutionService.SequenceFinished += OnSequenceFinished;
        }

        /// <summary>
        /// Cleanup/Standard Dispose pattern.
        /// </summary>
        public override void Dispose()
        {
            // The handlers are removed before base.Dispose disposes the running jobs strategy, so
            // no event reaches a half-disposed strategy.
            ExecutionService.SequenceStarted -= OnSequenceStarted;
            ExecutionService.SequenceFinished -= OnSequenceFinished;

            base.Dispose();
        }
        
        /// <summary>
        /// Create a json jobbatchinfo object.
        /// </summary>
        /// <returns>New IJobInfoBatch</returns>
        public IJobInfoBatch CreateBatch() => new JobBatchV46(Processor);

        /// <summary>
        /// Inform listeners about an updated job.
        /// </summary>
        /// <param name="jInfo">JobInfo to update.</param>
        /// <param name="newState">NewState</param>
        public void UpdateJobState([NotNull] IJobInfoInternal jInfo, SampleState newState)
        {
            // newState is not used here. Listeners read the current state from jInfo itself.
            OnJobUpdated?.Invoke(this, new JobEventArgs(jInfo: jInfo));
        }

        /// <summary>
        /// SchedulerApi/Device has started a sequence. This info should be available in FW 4.6 and above.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Details.</param>
        private void OnSequenceStarted(object sender, SequenceEventArgs e)
        {
            Logger.Trace("OnSequenceStarted [" + e.SequenceId + "] event received.");

            // Batches are found by the sequence id that ExecuteBatch stored. An event for an
            // unknown id is logged and dropped, and no listener is told.
            IJobBatchInternal batch = this.Processor.GetBatch(e.SequenceId);
            if (batch == null)
            {
                Logger.Error($"OnSequenceStarted: Cannot find batch for ID [{e.SequenceId}]!");
                return;
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.Trace("OnSequenceStarted for Batch:" + batch);
            }

            OnBatchStarted?.Invoke(this, new JobBatchEventArgs(batch));
        }

        /// <summary>
        /// SchedulerApi/Device has finished a sequence. This info should be available in FW 4.6 and above.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Detail.</param>
        private void OnSequenceFinished(object sender, SequenceEventArgs e)
        {
            // The timer is stopped before the batch lookup, so it stops even when the sequence id
            // is unknown.
            Logger.Trace($"OnSequenceFinished [{e.SequenceId}] event received.");

            // stop timer to prevent delayed timing observer updates from being fired later!
            Processor.RunProcessor.StopBatchTimingUpdatedTimer();

            IJobBatchInternal batch = this.Processor.GetBatch(e.SequenceId);
            if (batch == null)
            {
                Logger.Error($"OnSequenceFinished:Cannot find batch for ID [{e.SequenceId}]!");
                return;
            }

            // A duplicate finish event only logs a warning. It does not reset the completion time,
            // but listeners still receive OnBatchFinished again.
            if (!batch.HasCompleted)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Trace("OnSequenceFinished Set Batch Completed:" + batch);
                }

                batch.SetCompleted();
            }
            else
            {
                Logger.Warn("Batch is already completed!" + batch);
            }

            OnBatchFinished?.Invoke(this, new JobBatchEventArgs(batch));
        }

        /// <summary>
        /// Initialize a batch. Allocate all required resources like i.e. ClientId.
        /// </summary>
        /// <param name="aBatch">batch to init.</param>
        public void Initialize(IJobInfoBatch aBatch)
        {
            if (aBatch == null)
            {
                throw new ArgumentNullException(nameof(aBatch));
            }

            ((IJobBatchInternal)aBatch).InitializeStart();
        }

        /// <summary>
        /// New For FW 4.6
        /// </summary>
        /// <param name="batchInfo">JobBatchLegacy to start.</param>
        public void ExecuteBatch([NotNull] IJobInfoBatch batchInfo)
        {
            if (batchInfo == null)
            {
                throw new ArgumentNullException(nameof(batchInfo));
            }

            var batch = (IJobBatchInternal)batchInfo;

            // A result of zero means no sequence id came back. The batch then keeps no sequence
            // id, and later sequence events cannot be matched to it.
            uint result = this.ExecutionService.ExecuteSampleBatch(this.ClientId, batch.ToSamples());

            if (result != 0)
            {
                batch.SetSequenceId(JobSequenceIdType.Batch, result);

                Logger.Info("RunBatch - Starting new Batch [{0}]", batch.BatchId);
            }
            else
            {
                Logger.Warn("RunBatch - ExecuteSampleBatch not implemented");
            }
        }
    }
}
