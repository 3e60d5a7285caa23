/*
 * Drives batch start and finish notifications for firmware that reports only per-job updates.
 * CreateBatch makes a JobBatchLegacy. Initialize arms a fallback timer for the start and hooks the
 * batch's state observer. Each UpdateJobState raises OnBatchStarted at most once, raises
 * OnJobUpdated and feeds the new sample state to the observer. When the observer reports the
 * sequence terminated, CheckForSequenceTerminated arms a second timer whose callback raises
 * OnBatchFinished at most once, and both once-only guarantees rest on the flags in each batch's
 * two DelayEvent objects.
 */
using System;
using System.Collections.Concurrent;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// This Strategy is designed for FW 2.1 and above.
    /// It also assumes the use of OnJobUpdated instead of OnJobsFinished and OnJobsStarted.
    /// Which triggers an OnBatchStarted for the BatchStart and an OnBatchFinished for the BatchFinished.
    /// This samples and batches are not transfered by LimsMessager anymore.
    /// </summary>
    internal class BatchStrategyV21NoStartStopEvents : BatchStrategy, IBatchStrategy
    {
        #region Attributes

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructor
        internal BatchStrategyV21NoStartStopEvents(IJobProcessorInternal processor, IRunningJobsStrategy runningJobsStrategy)
            : base(processor, runningJobsStrategy)
        {
            Information = "Batch Strategy for FW 2.1 and above that has no Start and Stop events.";
        }
        #endregion
        #region C# events
        public event EventHandler<JobBatchEventArgs> OnBatchFinished;

        public event EventHandler<JobBatchEventArgs> OnBatchStarted;

        public event EventHandler<JobEventArgs> OnJobUpdated;

        public void Initialize(IJobInfoBatch aBatch)
        {
            if (aBatch == null) throw new ArgumentNullException("aBatch");

            // Every IJobInfoBatch passed here must be a JobBatchLegacy, as produced by
            // CreateBatch; any other type throws InvalidCastException.
            var batch = (JobBatchLegacy)aBatch;
            // A second Initialize on the same batch returns here, so the observer handler is
            // attached only once per initiated timer.
            if (batch.FinalStartedDelayEvent.IsInitiated)
                return;
            // A canceled DelayEvent would throw OperationCanceledException from
            // InitiateDelayedCallback, so this case is logged and skipped instead.
            if (batch.FinalStartedDelayEvent.IsCanceled)
            {
                logger.Warn("Fallback:The Batch FinalStartedDelayEvent is already Canceled " + batch);
                return;
            }

            batch.InitializeStart();
            batch.StateObserver.StateChanged += CheckForSequenceTerminated;
            
            // Fallback: if no job update fires OnBatchStarted within the event's delay, the timer
            // callback fires it; whichever comes first wins and the other becomes a no-op.
            batch.FinalStartedDelayEvent.InitiateDelayedCallback(() =>
                {
                    var localBatch = batch;
                    if (TryFireBatchStartedOnceAndStopDelayEvent(localBatch))
                        logger.Debug("Fallback OnBatchStarted fired :" + localBatch);
                });
        }

        /// <summary>
        /// Threadsafe Method to Fire OnBatchStarted only once
        /// </summary>
        public bool TryFireBatchStartedOnceAndStopDelayEvent(IJobInfoBatch aBatch)
        {
            if (aBatch == null) throw new ArgumentNullException("aBatch");
            var batch = (JobBatchLegacy)aBatch;
            try
            {
                // Locks the same DelayEvent instance that its own members lock on, so this
                // check-and-set is atomic against the timer task's flag check.
                lock (batch.FinalStartedDelayEvent)
                {
                    if (batch.FinalStartedDelayEvent.FinalHasCompletedEventSent) return false;
                    batch.FinalStartedDelayEvent.FinalHasCompletedEventSent = true;
                    // Cancelling wakes the waiting timer task early; the task then sees the
                    // canceled flag and exits without running its callback.
                    batch.FinalStartedDelayEvent.CancelCallBack();
                }
                logger.Trace("TryFireBatchStartedOnceAndStopDelayEvent: ({1})  JobInfoBatch [{0}] has been started. ", batch,
                               batch.FinalStartedDelayEvent.TimeSinceInitiated);
                // Handlers run outside the lock; if one throws, the catch returns false but the
                // sent flag stays set, so OnBatchStarted is not retried.
                if (OnBatchStarted != null)
                    OnBatchStarted(this, new JobBatchEventArgs(batch));
                return true;
            }
            catch (Exception e)
            {
                logger.Error("TryFireBatchStartedOnceAndStopDelayEvent Error on Batch [" + batch + "]! " + e.Message, e);
                return false;
            }
        }

        public void CheckForBatchFinishedAndFireOnBatchFinishedOnce(IJobInfo jobInfo, SampleState newState)
        {
            // Serialises observer updates for all batches handled by this strategy instance.
            lock (this)
            {
                var batch = (JobBatchLegacy) jobInfo.Batch;
                var jInfo = (JobInfoLegacy)jobInfo;
                batch.StateObserver.UpdateSampleState(jInfo, newState);
                // Terminated is set by CheckForSequenceTerminated; once it is set, the handler is
                // detached so later state updates of this batch no longer reach it.
                if (batch.StateObserver.Terminated)
                {
                    batch.StateObserver.StateChanged -= CheckForSequenceTerminated;
                }
            }
        }
        #endregion

        #region private handling

        private void CheckForSequenceTerminated(object sender, SequenceStateEventArgs args)
        {
            if (args == null) throw new ArgumentNullException("args");
            // Every observer state change is forwarded to the processor as a sequence-affecting
            // job update, whether or not the sequence has terminated.
            Processor.OnJobUpdated(new JobEventArgs(args.JobInfo){AffectsSequence = true});
                                   
            
            if (args.SequenceTerminated)
            {
                var observer = (sender as SequenceStateObserver);
                if (observer != null)
                {
                    observer.Terminated = true;
                }
               
                var batch = (JobBatchLegacy) args.JobInfo.Batch;

                // Arms the finish timer only on the first termination; OnBatchFinished is raised
                // from its callback, so it arrives after the configured delay unless a subclass
                // calls TryFireBatchFinishedOnceAndStopDelayEvent sooner.
                if (!batch.FinalCompleteDelayEvent.IsInitiated)
                {
                    if (batch.FinalCompleteDelayEvent.IsCanceled)
                    {
                        logger.Warn("Fallback:The Batch FinalCompleteDelayEvent is already Canceled " + batch);
                        return;
                    }

                    batch.FinalCompleteDelayEvent.InitiateDelayedCallback(() =>
                        {
                            var localBatch = batch;
                            if (TryFireBatchFinishedOnceAndStopDelayEvent(localBatch))
                                logger.Debug("Fallback OnBatchFinished fired :" + localBatch);
                        });
                }
            }
        }

        /// <summary>
        /// Threadsafe Method to Fire OnBatchFinished only once
        /// </summary>
        protected bool TryFireBatchFinishedOnceAndStopDelayEvent(JobBatchLegacy batch)
        {
            if (batch == null) throw new ArgumentNullException("batch");
            try
            {
                // Same once-only pattern as the start path, on the batch's finish DelayEvent; a
                // throwing handler leaves the flag set and yields false.
                lock (batch.FinalCompleteDelayEvent)
                {
                    if (batch.FinalCompleteDelayEvent.FinalHasCompletedEventSent) return false;
                    batch.FinalCompleteDelayEvent.FinalHasCompletedEventSent = true;
                    batch.FinalCompleteDelayEvent.CancelCallBack();
                }
                logger.Trace("TryFireBatchFinishedOnceAndStopDelayEvent: ({1})  JobInfoBatch [{0}] has been started. ", batch,
                               batch.FinalCompleteDelayEvent.TimeSinceInitiated);
                if (OnBatchFinished != null)
                    OnBatchFinished(this, new JobBatchEventArgs(batch));
                return true;

            }
            catch (Exception e)
            {
                logger.Error("TryFireBatchFinishedOnceAndStopDelayEvent:Error on Batch [" + batch + "]! " + e.Message, e);
                return false;
            }
        }
        #endregion

        public IJobInfoBatch CreateBatch()
        {
            return new JobBatchLegacy(Processor);
        }

        public void UpdateJobState(IJobInfoInternal jInfo, SampleState newState)
        {
            // Order matters: the batch start is announced before the first job update, and the
            // state is recorded last so any finish handling follows both.
            TryFireBatchStartedOnceAndStopDelayEvent(jInfo.Batch);
            if (OnJobUpdated != null)
                OnJobUpdated(this, new JobEventArgs(jInfo));
            CheckForBatchFinishedAndFireOnBatchFinishedOnce(jInfo, newState);
        }

        public virtual void ExecuteBatch(IJobInfoBatch batchInfo)
        {
            if (batchInfo == null) throw new ArgumentNullException("batchInfo");

            var batch = (JobBatchLegacy) batchInfo;
            logger.Warn("RunBatch - Using backwards Compatibility mode as Firmware doesn't support SampleBatches.");
            // Batches run as plain samples: a compatibility sequence id from the processor is
            // stamped on the batch before its samples are handed to the execution service.
            batch.SetSequenceId(JobSequenceIdType.Compatibility, Processor.GetNextCompatibilityBatchId());
            ExecutionService.ExecuteSamples(ClientId, batch.ToSamples(), batch.QueueNeedsOverlapping);
        }
    }
}
