using System;

using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// This works in all cases where SampleType == Batch <see cref="SampleType"/>.
    /// Also relies on external SequenceStart and SequenceFinished events.
    /// </summary>
    internal class BatchStrategyV24SchedulerBatchSequence : BatchStrategyV21NoStartStopEvents
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Construction.  
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <param name="runningJobsStrategy">jobsStrategy to use.</param>
        internal BatchStrategyV24SchedulerBatchSequence([NotNull] IJobProcessorInternal processor, [NotNull] IRunningJobsStrategy runningJobsStrategy) : base(
            processor,
            runningJobsStrategy)
        {
            Information = "Batch Strategy for FW 2.4 and above which uses Sequence Start and Finish events.";

            if (!Features.IsActive(ProtocolFeatures.V24SchedulerBatchSequence))
            {
                throw new DriverProtocolFeatureMissingException(ProtocolFeatures.V24SchedulerBatchSequence.ToString());
            }

            // These are wired up in addition to the ones in BatchStrategyV21NoStartStopEvents.
            // Dispose removes them before calling base.Dispose.
            ExecutionService.SequenceStarted += OnSequenceStarted;
            ExecutionService.SequenceFinished += OnSequenceFinished;
        }

        /// <summary>
        /// Cleanup/Standard Dispose pattern.
        /// </summary>
        public override void Dispose()
        {
            ExecutionService.SequenceStarted -= OnSequenceStarted;
            ExecutionService.SequenceFinished -= OnSequenceFinished;

            base.Dispose();
        }

        /// <summary>
        /// New Api User function in FW 2.4 which reports the SequenceId for SampleType == Batch!
        /// </summary>
        /// <param name="batchInfo">JobBatchLegacy to start.</param>
        public override void ExecuteBatch(IJobInfoBatch batchInfo)
        {
            if (batchInfo == null)
            {
                throw new ArgumentNullException(nameof(batchInfo));
            }

            // The cast requires a JobBatchLegacy, meaning a batch created by this strategy family.
            // Any other IJobInfoBatch throws InvalidCastException.
            var batch = (JobBatchLegacy)batchInfo;

            // Receive Response with SequenceId back.
            uint result = ExecutionService.ExecuteSampleBatch(ClientId, batch.ToSamples(), batch.QueueNeedsOverlapping);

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

        /// <summary>
        /// Api User is finished 
        /// Works only for SampleType == Batch or Relative!
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Details.</param>
        private void OnSequenceStarted(object sender, SequenceEventArgs e)
        {
            Logger.Trace("OnSequenceStarted [" + e.SequenceId + "] event received.");

            IJobBatchInternal batch = this.Processor.GetBatch(e.SequenceId);
            if (batch == null)
            {
                Logger.Error($"OnSequenceStarted: Cannot find batch for ID [{e.SequenceId}]!");
                return;
            }

            // The name says the started event fires only once for each batch, gated by its delay
            // event.
            TryFireBatchStartedOnceAndStopDelayEvent(batch);
        }

        /// <summary>
        /// Works only for SampleType == Batch or Relative!
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Details.</param>
        private void OnSequenceFinished(object sender, SequenceEventArgs e)
        {
            Logger.Trace("OnSequenceFinished [" + e.SequenceId + "] event received.");

            // stop timer to prevent delayed timing observer updates from being fired later!
            Processor.RunProcessor.StopBatchTimingUpdatedTimer();

            // The cast throws if the id belongs to a batch that is not a legacy batch. A null
            // result passes through the cast and is handled below.
            JobBatchLegacy batch = (JobBatchLegacy)this.Processor.GetBatch(e.SequenceId);
            if (batch == null)
            {
                Logger.Error($"OnSequenceFinished:Cannot find batch for ID [{e.SequenceId}]!");
                return;
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.Trace("OnSequenceFinished for Batch:" + batch);
            }
            
            // Here a finish event does not complete the batch, unlike in V46. Completion must
            // already come from the state observer, so an early finish is only logged.
            if (!batch.HasCompleted)
            {
                Logger.Warn("Ignoring OnSequenceFinished for not completed batch. " + batch);
                return;
            }

            TryFireBatchFinishedOnceAndStopDelayEvent(batch);
        }
    }
}
