using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.ServiceModel;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Base.Schedule;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Implementation.Internal;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Runs sample batches on the robot and tracks the states of their jobs.
    /// </summary>
    internal class JobProcessor : IDisposable
    {
        private readonly PalPlusDriver _driver;
         
        #region Members

        /// <summary>
        /// Add Sample to batch -> First BatchId that is used in Calls
        /// </summary>
        private static uint _backwardsCompatibilityBatchId = 1;

        private readonly List<JobBatch> _batches = new List<JobBatch>();

        /// <summary>
        /// Samples that reported Running minus those that reached a rejected, aborted or failed
        /// state; DecrementRunningSamples keeps it at zero or above.
        /// </summary>
        private int jobsRunning = 0;

        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set only in HandleOnSequenceStarted; it is the target of TryAddSamplesToRunningBatch.
        /// </summary>
        private JobBatch _mostRecentStartedBatch;

        /// <summary>
        /// To calculate the correct time on PAL.
        /// </summary>
        internal TimeSpan PalOffsetTime = TimeSpan.Zero;

        #endregion

        #region events

        /// <summary>
        /// Delegate JobUpdated notifying about a state change in a job object.
        /// </summary>
        internal event EventHandler<JobEventArgs> JobUpdated;
        internal event EventHandler<JobBatchEventArgs> JobBatchStarted;
        internal event EventHandler<JobBatchEventArgs> JobBatchCompleted;
        internal event EventHandler IdleStateChanged;
        internal event EventHandler<JobBatchTimingUpdatedEventArgs> JobBatchTimingUpdate;

        internal event EventHandler JobBatchIsPaused;

        internal void OnJobBatchIsPaused()
        {
            if (this.JobBatchIsPaused != null)
            {
                this.JobBatchIsPaused(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Construction

        private Run.RunProcessor _runProcessor;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobProcessor"/> class with a new client ID.
        /// <para>
        /// The client ID is used for the communication with the server.
        /// </para>
        /// </summary>
        /// <param name="driver">Driver reference, used to create services.</param>
        /// <exception cref="ArgumentNullException"></exception>
        internal JobProcessor(PalPlusDriver driver)
        {
            if (driver == null)
                throw new ArgumentNullException("driver");
            _driver = driver;
        }

        /// <summary>
        /// Used only to fake the driver for testing purposes.
        /// </summary>
        [Obsolete("FOR TESTING ONLY!")]
        internal JobProcessor(IProtocolFeatures features, int jobsRunning)
        {
            _featuresTesting = features;
            this.jobsRunning = jobsRunning;
        }

        /// <summary>
        /// Destructor of the class. Makes sure that the JobProcessor is detatched properly from
        /// the execution service.
        /// </summary>
        ~JobProcessor()
        {
            Dispose();
        }

        /// <summary>
        /// Cleans up all Resources
        /// </summary>
        public void Dispose()
        {
            Detach();
        }

        #endregion

        #region Functions

        /// <summary>
        /// a) Correction on the robotTime: The robotTime time value assumes that the system is always timed according to the robot and
        /// that the controller startup also always requires the same time. This not true to always correct this extra time
        /// needed for startup of specialized controller where the host controller cannot influence.
        /// Eg: PP MultiController or R785B-Racks.
        /// b) The robot in the TELBEZO PalPlus FirmWare computes a virtual time on Host based PAL systems. The Time to (re-)start
        /// the host controller isn't considered here. The integration driver has to correct this offset for a plausible time
        /// presentation but it cannot correct the internally computed time of 4.x PalNET by the original TELBEZO firmware.
        /// </summary>
        internal DateTime ToCorrectedTime(DateTime robotTime)
        {
            // Example: the robot read 10:05 while the host read 10:00, so the offset is +5 minutes
            // and a robot time of 10:20 becomes 10:15.
            return robotTime - this.PalOffsetTime;
        }

        /// <summary>
        /// Attach to the execution service.
        /// </summary>
        /// <param name="executionService">Palplus execution service reference.</param>
        /// <param name="maintenanceService"> Palplus maintenance service reference.</param>
        internal void Attach(ISampleExecutionService executionService, IMachineMaintenanceService maintenanceService)
        {
            // Attaching again first detaches from the previous service, so its handlers stop
            // firing on this processor.
            if (ExecutionService != null)
                Detach();

            ExecutionService = executionService;

            this.PalOffsetTime = TimeSpan.Zero;
            if (maintenanceService != null)
            {
                // The offset is robot time minus host time, positive when the robot runs ahead.
                // Without a maintenance service it stays zero and ToCorrectedTime returns robot
                // times unchanged.
                DateTime robotsTime = maintenanceService.GetDateTime();
                //In wich direction the system has to move the time to be correct
                this.PalOffsetTime = (robotsTime.Subtract(DateTime.Now));
            }

            ExecutionService.SampleStateChanged += HandleSampleStateChanged;
            // The robot's sequence events are only subscribed with the SequenceStartedEvent
            // feature. Without it, batch start and completion come from the sample states and the
            // fallback timers.
            if (this.Features.IsActive(ProtocolFeatures.SequenceStartedEvent))
            {
                ExecutionService.SequenceStarted += OnSequenceStarted;
                ExecutionService.SequenceFinished += OnSequenceFinished;
            }

            // Detach above runs only when a service was attached, so a run processor left from
            // earlier is disposed here before a new one is created.
            if (_runProcessor != null)
            {
                _runProcessor.Dispose();
            }
            _runProcessor = Run.RunProcessor.Create(this);
        }

        /// <summary>
        /// Detach from the execution service.
        /// </summary>
        internal void Detach()
        {
            if (ExecutionService != null)
            {
                ExecutionService.SampleStateChanged -= HandleSampleStateChanged;
                ExecutionService.SequenceStarted -= OnSequenceStarted;
                ExecutionService.SequenceFinished -= OnSequenceFinished;

                ExecutionService = null;

                // The offset is reset so ToCorrectedTime returns robot times unchanged until the
                // next Attach.
                PalOffsetTime = TimeSpan.Zero;
            }

            if (_runProcessor != null)
            {
                _runProcessor.Dispose();
                _runProcessor = null;
            }
        }

        /// <summary>
        /// Returns the timing status of the current sequence.
        /// If no run processor exists Empty is returned
        /// </summary>
        /// <returns>Timing status or Empty if there is no run processor.</returns>
        internal BatchTimingStatus GetJobSequenceTimingStatus()
        {
            // Returns Empty while not attached, since Detach clears the run processor.
            if (RunProcessor == null)
                return BatchTimingStatus.Empty;
            return RunProcessor.CurrentSequenceTimingStatus;
        }

        internal TimeSpan GetJobRemainingTime(String jobId)
        {
            // Returns zero while not attached, since Detach clears the run processor.
            if (RunProcessor == null)
                return TimeSpan.Zero;
            return RunProcessor.GetActiveSequenceTiming(jobId);
        }

        internal void FireBatchJobTimingUpdateEvent()
        {
            // Raised only while attached and when there is a subscriber.
            if (RunProcessor != null && this.JobBatchTimingUpdate != null)
            {
                JobBatchTimingUpdate(this, RunProcessor.CreateSequenceTimingUpdatedEventArgs());
            }
        }
        #region notifier Functions
        /// <summary>
        /// Determine if any sample is running.
        /// </summary>
        public bool HasSamplesRunning
        {
            get { return jobsRunning > 0; }
        }

        /// <summary>
        /// Execute the notifier delegate of the JobUpdated event.
        /// </summary>
        /// <param name="args">Args of a job update.</param>
        protected void OnJobUpdated(JobEventArgs args)
        {
            if (this.JobUpdated != null)
                this.JobUpdated(this, args);
        }
        void OnIdleStateChanged()
        {
            if (IdleStateChanged != null)
                IdleStateChanged(this, EventArgs.Empty);
        }

        #endregion

        void HandleSampleStateChanged(object sender, SampleStateChangedEventArgs sampleStateEventArgs)
        {
            if (sampleStateEventArgs == null)
                throw new ArgumentNullException("sampleStateEventArgs");

            // Reports are accepted for the current ClientId or for RecoveredClientId; samples of
            // any other client are logged and dropped.
            if (sampleStateEventArgs.ClientId != ClientId.ToString()
                  && sampleStateEventArgs.ClientId != RecoveredClientId.ToString())
            {
                logger.Warn("HandleSampleStateChanged from different client! This {0}, Taget {1}, Recovered {2}", 
                    ClientId, sampleStateEventArgs.ClientId,RecoveredClientId);
                return;
            }
            ProcessSampleEvent(sampleStateEventArgs);
        }
        /// <summary>
        /// ExecutionService from the robot calls when a sequence has finished.
        /// Available only for protocol level user firmware and above.
        /// </summary>
        void OnSequenceFinished(object sender, SequenceEventArgs e)
        {
            // The timing timer is stopped before the batch lookup, so it stops even when the batch
            // is unknown or the event is ignored.
            logger.Trace("OnSequenceFinished [" + e.SequenceId + "] event received.");
            //No new event need to be fired if the stop timer will be stopped now
            RunProcessor.StopBatchTimingUpdatedTimer();

            JobBatch batch;
            lock (_batches)
            {
                // Only batches flagged IsRoboBatchId are matched; ids taken from
                // _backwardsCompatibilityBatchId are counted locally and could equal a robot
                // sequence id.
                batch = _batches.FirstOrDefault(b => b.IsRoboBatchId && b.SequenceId == e.SequenceId);
            }

            if (batch == null)
            {
                logger.Error("OnSequenceFinished:Cannot find batch for ID [" + e.SequenceId + "]!");
                return;
            }

            // Single-sample batches are completed from their sample states in
            // CheckOnSequenceTerminalStateChanged instead of by this event.
            if (batch.SingleSampleBatchMode)
            {
                logger.Warn("Ignoring OnSequenceFinished for SingleSampleBatchMode. " + batch);
                return;
            }

            // A finished event that arrives before every sample has reached its terminal state is
            // dropped. Completion is then reported by the fallback timer armed in
            // CheckOnSequenceTerminalStateChanged.
            if (!batch.HasCompleted)
            {
                logger.Warn("Ignoring OnSequenceFinished for not completed batch. " + batch);
                return;
            }
            
            HandleSequenceFinished(batch);
        }

        void HandleSequenceFinished(JobBatch batch)
        {
            if (batch == null)
                throw new ArgumentNullException("batch");

            // Without a JobBatchCompleted subscriber nothing in this method runs: the completed
            // flag stays unset, the fallback timer is not cancelled and BatchGarbageCollector
            // never removes old batches.
            if (JobBatchCompleted != null)
            {
                try
                {
                    //Do not start twice. For example a Fallback Timer is watching
                    lock (batch.FinalCompleteDelayEvent)
                    {
                        // The robot's finished event, the simulated completion and the fallback
                        // timer can all reach this point. Checking and setting the flag under the
                        // lock lets only the first caller raise JobBatchCompleted, and the pending
                        // fallback timer is then cancelled.
                        if (batch.FinalCompleteDelayEvent.FinalHasCompletedEventSent)
                        {
                            logger.Trace("HandleSequenceFinished: ({1})  Already Started: JobInfoBatch [{0}] has been started. "
                                , batch, batch.FinalCompleteDelayEvent.TimeSinceInitiated);
                            return;
                        }
                        batch.FinalCompleteDelayEvent.FinalHasCompletedEventSent = true;
                        //Cancel the information: Some JobInfos may not enter the terminal cycle SampleStates
                        //even they are finshed e.g. this can happen when the robot has to abort a sample in the given sample batch.
                        batch.FinalCompleteDelayEvent.CancelCallBack();
                    }

                    // Subscribers receive the final timing update before the completed event.
                    FireBatchJobTimingUpdateEvent();

                    logger.Debug("HandleSequenceFinished: ({1})  JobInfoBatch [{0}] has finsihed. "
                            , batch, batch.FinalCompleteDelayEvent.TimeSinceInitiated);
                    if (JobBatchCompleted != null)
                    {
                        JobBatchCompleted(this, new JobBatchEventArgs(batch));
                    }

                    // Collection runs only when a batch completes, so a batch's removal waits for
                    // some later completion.
                    BatchGarbageCollector();
                }
                catch (Exception ex)
                {
                    logger.Error("HandleSequenceFinished:Error on Batch [" + batch + "]! " + ex.Message, ex);
                }
            }
        }

        private void BatchGarbageCollector()
        {
            lock (_batches)
            {
                // Iterates over a copy so batches can be removed from the list inside the loop.
                foreach (JobBatch batch in _batches.ToList())
                {
                    logger.Debug("BatchGarbageCollector: Batch {0}, Completed Sicne:{1}",
                        batch, batch.FinalCompleteDelayEvent.TimeSinceFinalEventSent);
                    TimeSpan garbageCollectTime = TimeSpan.FromMinutes(60);
                    // Example: with batches finished 10 and 70 minutes ago, only the 70-minute one
                    // is removed and disposed.
                    if (batch.HasCompleted && batch.FinalCompleteDelayEvent.TimeSinceFinalEventSent > garbageCollectTime)
                    {
                        logger.Debug("GarbageCollect and Dispose Batch {0}", batch.BatchId);
                        _batches.Remove(batch);
                        batch.Dispose();
                    }
                }
            }
        }


        private void CheckForTerminalSequenceStatus(JobInfo jobInfo, SampleState newState)
        {
            lock (_batches)
            {
                // jobInfo.Batch must be a JobBatch; the cast throws otherwise.
                JobBatch batch = (JobBatch)jobInfo.Batch;
                batch.StateObserver.UpdateSampleState(jobInfo, newState);

                // Once the sequence has terminated the handler is detached, so later reports for
                // the same batch cannot trigger completion again. Terminated is set in
                // CheckOnSequenceTerminalStateChanged.
                if (batch.StateObserver.Terminated)
                {
                    batch.StateObserver.StateChanged -= CheckOnSequenceTerminalStateChanged;
                }

            }
        }


        void CheckOnSequenceTerminalStateChanged(object sender, SequenceStateEventArgs args)
        {

            JobEventArgs jeArgs = new JobEventArgs(args.JobInfo);
            // Marks this as the sequence-level update, separate from the per-sample JobUpdated
            // raised in ProcessSampleEvent.
            jeArgs.AffectsSequence = true; 
            OnJobUpdated(jeArgs);

            if (args.SequenceTerminated)
            {
                SequenceStateObserver stateObserver = sender as SequenceStateObserver;
                if (stateObserver != null)
                {
                    stateObserver.Terminated = true;
                }

                // Without the SequenceStartedEvent feature this processor does not subscribe to
                // the robot's finished event, and single-sample batches ignore it, so completion
                // is reported here directly from the sample states. Otherwise a fallback timer is
                // armed in case the robot's event never arrives; HandleSequenceFinished cancels it
                // when the event does arrive.
                JobBatch batch = (JobBatch)args.JobInfo.Batch;
                //fire legacy sequence complete event in following conditions
                if (!Features.IsActive(ProtocolFeatures.SequenceStartedEvent) || batch.SingleSampleBatchMode)
                {
                    StringBuilder reason = new StringBuilder();
                    if (!Features.IsActive(ProtocolFeatures.SequenceStartedEvent))
                    {
                        reason.Append("Backward Compability (2.2,2.3) for SequenceComplete event");
                    }
                    if (batch.SingleSampleBatchMode)
                    {
                        reason.Append(" ,SingleSampleBatchMode");
                    }
                    logger.Info("Using Simulated OnSequenceFinished because of :" + reason);

                    HandleSequenceFinished(batch);
                }
                else
                {
                    //Fallback timer if the robot doesn't throw the Sequence Finished event.
                    if (!batch.FinalCompleteDelayEvent.IsInitiated)
                    {
                        // HandleSequenceFinished cancels this callback, so a cancelled event here
                        // normally means the completion was already reported and no timer is
                        // armed.
                        if (batch.FinalCompleteDelayEvent.IsCanceled)
                        {
                            logger.Warn("Fallback:The Batch FinalCompleteDelayEvent is already Canceled " + batch);
                        }
                        else
                        {
                            batch.FinalCompleteDelayEvent.InitiateDelayedCallback(() =>
                            {
                                IJobInfo jobInfo = args.JobInfo;
                                JobBatch jobBatch = batch;

                                logger.Debug("Fallback:OnSequenceTerminalStateChanged " + jobInfo);
                                HandleSequenceFinished(jobBatch);
                            });

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called for every state report of a known job, so the first report of a batch arms a
        /// timer that raises JobBatchStarted if OnSequenceStarted has not done so. For
        /// single-sample batches, and for firmware without the SequenceStartedEvent feature, this
        /// timer is the only path to the started event.
        /// </summary>
        private void CheckForSequenceStartedFallback(JobInfo jInfo)
        {
            JobBatch batch = (JobBatch)jInfo.Batch;
            if (batch == null)
            {
                logger.Error("CheckForSequenceStartedFallback:No batch given for " + jInfo);
                return;
            }
            if (!batch.FinalStartedDelayEvent.IsInitiated)
            {
                if (batch.FinalStartedDelayEvent.IsCanceled)
                {
                    logger.Warn("Fallback:The Batch FinalStartedDelayEvent is already Canceled " + batch);
                    return;
                }

                batch.FinalStartedDelayEvent.InitiateDelayedCallback(() =>
                             {
                                 JobInfo sampleJobInfo = jInfo;
                                 JobBatch sampleBatch = batch;

                                 logger.Trace("Fallback:CheckForSequenceStarted in behalf of :" + sampleJobInfo);
                                 HandleOnSequenceStarted(sampleBatch);
                             });
            }

        }

        /// <summary>
        /// ExecutionService from the robot calls when a sequence has started.
        /// Available only for protocol level user firmware and above.
        /// </summary>
         void OnSequenceStarted(object sender, SequenceEventArgs e)
        {
            logger.Trace("OnSequenceStarted [" + e.SequenceId + "] event received.");

            JobBatch batch;
            lock (_batches)
            {
                batch = _batches.FirstOrDefault(b => b.IsRoboBatchId && b.SequenceId == e.SequenceId);
            }

            if (batch == null)
            {
                logger.Error("OnSequenceStarted: Cannot find batch for ID [" + e.SequenceId + "]!");
                return;
            }

            if (batch.SingleSampleBatchMode)
            {
                logger.Warn("Ignoring OnSequenceStarted for SingleSampleBatchMode. " + batch);
                return;
            }
            HandleOnSequenceStarted(batch);
        }

        void HandleOnSequenceStarted(JobBatch batch)
        {
            if (batch == null)
                throw new ArgumentNullException("batch");

            try
            {
                //Do not start twice. For example a Fallback Timer is watching
                lock (batch.FinalStartedDelayEvent)
                {
                    // Here FinalHasCompletedEventSent on FinalStartedDelayEvent marks the started
                    // event as sent. Together with the lock, only the first of the robot event and
                    // the fallback timer raises JobBatchStarted, and the pending timer is
                    // cancelled.
                    if (batch.FinalStartedDelayEvent.FinalHasCompletedEventSent)
                    {
                        logger.Trace("HandleOnSequenceStarted: ({1}) Already started: JobInfoBatch [{0}]"
                            , batch, batch.FinalStartedDelayEvent.TimeSinceInitiated);
                        return;
                    }
                    batch.FinalStartedDelayEvent.FinalHasCompletedEventSent = true;
                    batch.FinalStartedDelayEvent.CancelCallBack();
                }

                logger.Debug("HandleOnSequenceStarted: ({1})  JobInfoBatch [{0}] has been started. "
                    , batch, batch.FinalStartedDelayEvent.TimeSinceInitiated);

                // This is the only place the most recently started batch is set;
                // TryAddSamplesToRunningBatch adds samples to it.
                _mostRecentStartedBatch = batch;

                if (JobBatchStarted != null)
                {
                    JobBatchStarted(this, new JobBatchEventArgs(batch));
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error on Batch [" + batch + "]! " + ex.Message, ex);
            }
        }

        private void ProcessSampleEvent(SampleStateChangedEventArgs e)
        {
            string sampleId = e.SampleId;
            JobInfo jobInfo = (JobInfo)GetJobInfo(sampleId);
            if (jobInfo == null)
            {
                logger.Warn("The Job '{0}' to process is not existing!", sampleId);
                return;
            }

            logger.Trace(String.Format("Receiving state '{0}' for job {1}.", e.NewState, sampleId));
            bool terminalState = false;

            SampleState newState = e.NewState;
            bool jobCompleted = false;
            // Every state other than Processed removes the sample from the active timing, and the
            // returned flag decides whether a timing update is emitted below. Processed always
            // counts as completed.
            if (newState != SampleState.Processed)
            {
                if(RunProcessor != null)
                    jobCompleted = RunProcessor.RemoveActiveSequenceTimingSample(sampleId);
            }
            try
            {
                // Only the rejected, aborted and failed states are terminal here: they load the
                // execution log and lower the running count. Processed changes the job state
                // without lowering the count.
                switch (newState)
                {
                    case SampleState.Accepted:
                        {
                            //New SampleId received (not used by now).
                            UpdateState(sampleId, PalPlusSampleState.New);
                            break;
                        }
                    case SampleState.RejectedNotCompatible:
                        {
                            terminalState = true;
                            FetchResults(e);
                            UpdateState(sampleId, PalPlusSampleState.Rejected);
                            break;
                        }
                    case SampleState.RejectedInvalidSample:
                        {
                            terminalState = true;
                            FetchResults(e);
                            UpdateState(sampleId, PalPlusSampleState.Rejected);
                            break;
                        }
                    case SampleState.Aborted:
                        {
                            terminalState = true;
                            FetchResults(e);
                            UpdateState(sampleId, PalPlusSampleState.Aborted);
                            break;
                        }
                    case SampleState.Running:
                        {
                            IncrementRunningSamples();
                            UpdateState(sampleId, PalPlusSampleState.Running);
                            break;
                        }
                    case SampleState.Failed:
                        {
                            terminalState = true;
                            FetchResults(e);
                            UpdateState(sampleId, PalPlusSampleState.Failed);
                            break;
                        }
                    case SampleState.Processed:
                        {
                            UpdateState(sampleId, PalPlusSampleState.Finished);
                            jobCompleted = true;
                            break;
                        }
                    case SampleState.RejectedPositions:
                        {
                            terminalState = true;
                            FetchResults(e);
                            UpdateState(sampleId, PalPlusSampleState.Rejected);
                            break;
                        }
                    default:
                        {
                            logger.Trace("Job state received that is not known: {0}", e.NewState);
                            break;
                        }
                }
            }
            finally
            {
                // This finally block runs even when FetchResults or UpdateState throws, so for
                // every report of a known job the running count, the start fallback, the
                // JobUpdated event and the sequence observer are all updated. The per-sample
                // JobUpdated is raised before CheckForTerminalSequenceStatus, whose observer
                // handler raises the sequence-level update for the same job.
                if (terminalState)
                {
                    DecrementRunningSamples();
                }
                CheckForSequenceStartedFallback(jobInfo);
                OnJobUpdated(new JobEventArgs(jobInfo));

                CheckForTerminalSequenceStatus(jobInfo, newState);

                if (jobCompleted)
                {
                    if (RunProcessor != null) 
                        RunProcessor.EmitSequenceTimingUpdate();
                }

                // The idle event is raised whenever the count is 0 or 1 after a report, not only
                // when the count changes, so subscribers must cope with repeated calls.
                if (jobsRunning == 0 || jobsRunning == 1)
                {
                    //if you react immediately here: no running job. 
                    //but after receiving the complete event.
                    //e.g OnCompleted
                    OnIdleStateChanged();
                }
            }
        }




        /// <summary>
        /// Increments the number of running samples.
        /// </summary>
        private void IncrementRunningSamples()
        {
            if (jobsRunning >= 0)
            {
                Interlocked.Increment(ref jobsRunning);
            }
        }

        /// <summary>
        /// Decrements the number of running samples.
        /// </summary>
        private void DecrementRunningSamples()
        {
            // The guard keeps the count at zero or above when a terminal state arrives for a
            // sample that never reported Running, for example a sample rejected before it started.
            if (jobsRunning > 0)
            {
                Interlocked.Decrement(ref jobsRunning);
            }
        }

        #region PalPlus facade
        /// <summary>
        /// Resets the running count and disposes all batches.
        /// </summary>
        public void RecoverState(Guid clientId)
        {
            Interlocked.Exchange(ref jobsRunning, 0);
            Clear();
        }

        /// <summary>
        /// The new batch is not tracked until it is passed to RunBatch.
        /// </summary>
        public JobBatch CreateBatch(bool singleSample)
        {
            return new JobBatch(this) { SingleSampleBatchMode = singleSample };
        }

        /// <summary>
        /// Starts the given batch on the robot.
        /// </summary>
        /// <param name="batch">Batch to start.</param>
        public void RunBatch(JobBatch batch)
        {
            // The lock is held across the robot call, so AbortAll and StopAll, which enter the
            // same lock, wait until the batch has been handed to the robot. The paths are tried in
            // order: optimized single sample, Fully_Modular batch, sequence batch, then plain
            // sample execution. Each path returns once it has set a sequence id.
            lock (_batches) //& Not Stop before Finish
            {
                logger.Debug("Start RunBatch");

                //Measure overhead
                batch.InitializeStart();
                //Support Old EventHandling for SingleSample etc...
                batch.StateObserver.StateChanged += CheckOnSequenceTerminalStateChanged;
                // The observer handler and the list entry are registered before the robot call, so
                // state reports arriving right afterwards find the job and its batch.
                _batches.Add(batch); //Needed for Batch-terminal event handling

                // Timing data from earlier runs is dropped for each new batch.
                if (RunProcessor != null)
                    RunProcessor.Clear();


                //Single Sample OverlappingMode seems as not supported
                if (batch.SingleSampleBatchMode && !Features.IsActive(ProtocolFeatures.PauseResume))
                {
                    // The optimized single execute is used only without the PauseResume feature.
                    // It needs the SequenceStartedEvent feature and cannot run overlapping queues;
                    // lacking either, the batch uses the paths below.
                    if (!Features.IsActive(ProtocolFeatures.SequenceStartedEvent))
                    {
                        batch.SingleSampleBatchMode = false;
                        logger.Warn("The FirmWare does not support optimized Single Execute method. Using default way.");
                    }
                    if (batch.QueueNeedsOverlapping)
                    {
                        batch.SingleSampleBatchMode = false;
                        logger.Warn("Overlappable Method cannot run in optimized Single Execute method. Using default way.");
                    }
                }

                if (batch.SingleSampleBatchMode && !Features.IsActive(ProtocolFeatures.PauseResume))
                {
                    // On success the local counter supplies the sequence id and is advanced. If
                    // the call throws, the batch leaves single-sample mode and continues with the
                    // paths below.
                    try
                    {
                        logger.Info("RunBatch - Using optimized Single Execute");
                        ExecutionService.CreateAndExecuteSample(ClientId.ToString(),
                        batch.ToSamples().FirstOrDefault());
                        batch.SetSequenceId(JobBatch.SequenceIdType.SingleExecute, _backwardsCompatibilityBatchId++);
                        return;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Cannot execute singe Sample!" + ex);
                        batch.SingleSampleBatchMode = false;
                        logger.Warn("The FirmWare does not support optimized Single Execute method. Using default way.");
                    }
                }

                if (Features.IsActive(ProtocolFeatures.PauseResume))
                {
                    //Up to 5.5 only available on DH
                    //since 5.0a PalPlus2Api5d
                    var robotType = _driver.Services.GetConfigurationService().SystemInformation.RobotType;
                    if (Features.IsActive(ProtocolFeatures.PauseResume) && robotType == PalPlusObjects.Specialized.PalSystem.PALRobotType.Fully_Modular)
                    {
                        IEnumerable<ISampleDescription> descList = batch.ToSamples();
                        uint sequenceId = ExecutionService.ExecuteSampleBatch(ClientId.ToString(), descList);
                        // A sequence id of 0 means batch execution is not available here, so the
                        // next path is tried.
                        if (sequenceId != 0)
                        {
                            batch.SetSequenceId(JobBatch.SequenceIdType.Batch, sequenceId);
                            logger.Info("RunBatch - Starting new Batch [{0}]", batch.BatchId);
                            return;
                        }
                        else
                            logger.Warn("RunBatch - ExecuteSampleBatchDH not implemented");
                    }
                }

                if (Features.IsActive(ProtocolFeatures.SequenceStartedEvent))
                {
                    uint sequenceId;
                    if (_driver.Features.IsActive(ProtocolFeatures.PauseResume))
                    {
                        sequenceId = ExecutionService.ExecuteSampleBatch(ClientId.ToString(), batch.ToSamples());
                    }
                    else
                    {
                        // The overlapping flag is passed only without the PauseResume feature.
                        sequenceId = ExecutionService.ExecuteSampleBatch(ClientId.ToString(), batch.ToSamples(),
                            batch.QueueNeedsOverlapping);
                    }
                    if (sequenceId != 0)
                    {
                        batch.SetSequenceId(JobBatch.SequenceIdType.Batch, sequenceId);
                        logger.Info("RunBatch - Starting new Batch [{0}]", batch.BatchId);
                        return;
                    }
                    else
                    {
                        logger.Warn("RunBatch - ExecuteSampleBatch not implemented");
                    }
                }
                logger.Warn("RunBatch - Using backwards compability mode as Firmware doesn't support SampleBatches.");
                //Backward-compatible Complete event. But it is not batch related,so it must be taken care
                //that no other running batch may interfere (e.g. NanoPorts Firmware 5 series).
                batch.SetSequenceId(JobBatch.SequenceIdType.Compability, _backwardsCompatibilityBatchId++);
                // The id here is counted locally, shared with the single execute path, and set
                // before the call.
                ExecutionService.ExecuteSamples(ClientId.ToString(), batch.ToSamples(), batch.QueueNeedsOverlapping);
            }
        }

        /// <summary>
        /// Try to add further samles to the batch
        /// </summary>
        /// <param name="samplesToAdd">samples to add</param>
        /// <param name="runningBatch">the running batch to add samles to</param>
        /// <returns>true if samples could be added</returns>
        public bool TryAddSamplesToRunningBatch(Dictionary<ISampleDescription, ISamplePosition> samplesToAdd,
            out IJobInfoBatch runningBatch)
        {
            runningBatch = null;
            // Returns false without sending anything when no batch has started yet or the
            // PauseResume feature is inactive.
            if (_mostRecentStartedBatch == null)
            {
                return false;
            }
            if (!this.Features.IsActive(Telbezo.Palplus.PalPlusApi.ProtocolFeatures.PauseResume))
            {
                return false;
            }

            lock (_mostRecentStartedBatch)
            {
                //add a sequence for the continuing samples
                foreach (var smplDesc in samplesToAdd.Keys)
                {
                    // Each sample is added locally before the robot call so that its state reports
                    // can find the job. If the robot has no batch running, that sample is removed
                    // again and false is returned. Samples sent before the failure stay in the
                    // batch while runningBatch stays null. Only PalNoBatchRunningException is
                    // handled here.
                    _mostRecentStartedBatch.AddSample(smplDesc.JobId, smplDesc,samplesToAdd[smplDesc]);
                    try
                    {
                        ExecutionService.AddSampleToRunningBatch(ClientId.ToString(), smplDesc,_mostRecentStartedBatch.SequenceId);
                    }
                    catch (PalNoBatchRunningException ex)
                    {
                        // remove from batch
                        _mostRecentStartedBatch.RemoveSample(smplDesc.JobId);
                        logger.Warn("Cannot add samples to the batch!" + ex.Message);
                        return false;
                    }
                   
                } 
                //Add dummy state to sample
                _mostRecentStartedBatch.StateObserver.UpdateToSamplesInBatch();
            }
            runningBatch = _mostRecentStartedBatch;
            return true;
        }

        /// <summary>
        /// Starts a schedule calculation asynchronously on the controller site.
        /// The JobQueue property is updated when the calculation is done, and a notifier event is raised.
        /// </summary>
        /// <param name="sampleList">Samples parameters to serialize into the scheduler.</param>
        internal void StartCalculateSchedule(IEnumerable<ISampleDescription> sampleList)
        {
            //Note: No try-catch is necessary, since exceptions raised a  
            // critical and should better reach the application code
            // for logging purposes
            ExecutionService.CalculateSchedule(ClientId.ToString(), sampleList);
        }

        /// <summary>
        /// Starts a schedule calculation asynchronously on the controller site.
        /// The JobQueue property is updated when the calculation is done, and a notifier event is raised.
        /// </summary>
        /// <param name="sampleList">Samples parameters to serialize into the scheduler.</param>
        /// <param name="fittingResolutionInTicks">fitting resolution in ticks. used to calculate a virtual HW batch</param>
        internal void StartCalculateSchedule(IEnumerable<ISampleDescription> sampleList, long fittingResolutionInTicks)
        {
            //Note: No try-catch is necessary, since exceptions raised a  
            // critical and should better reach the application code
            // for logging purposes
            ExecutionService.CalculateSchedule(ClientId.ToString(), sampleList, fittingResolutionInTicks);
        }

        /// <summary>
        /// Waits for all batches are started and able to be aboted
        /// </summary>
        private void WaitForBatchesStarted()
        {
            Stopwatch stopW = new Stopwatch();
            stopW.Start();
            List<JobBatch> batchesToWait;
            lock (_batches)
            {
                batchesToWait = _batches.ToList();
            }
            foreach (JobBatch batch in batchesToWait)
            {
                // Batches are waited for one after another, so the worst-case delay grows with the
                // number of batches.
                batch.WaitToBeStarted(20000);
            }
            Thread.Sleep(100);

            logger.Debug("WaitForBatchesStarted: Wait time {0} ms", stopW.Elapsed.TotalMilliseconds);
        }

        /// <summary>
        /// Aborts the active run.
        /// </summary>
        public void AbortAll()
        {
            // Nothing is sent while ClientId is still empty.
            if (ClientId != Guid.Empty)
            {
                logger.Warn("AbortRun requested. Id:" + ClientId + " role=" + Role);

                //Wait until a batch that is being started has been handed over.
                lock (_batches)
                {
                }
                // Batches must have started before the abort is sent; see WaitForBatchesStarted.
                WaitForBatchesStarted();

                //Abort all samples of the calling PalPlusClient.
                ExecutionService.AbortAllSamples();
                logger.Debug("AbortRun executed Id:" + ClientId + " role=" + Role);
            }
        }

        /// <summary>
        /// Stop the active run gracefully.
        /// </summary>
        public void StopAll()
        {
            if (ClientId != Guid.Empty)
            {
                logger.Warn("StopRun requested. Id:" + ClientId);
                //Wait until a batch that is being started has been handed over.
                lock (_batches)
                {
                }
                WaitForBatchesStarted();

                //This means that even if the item finished a step, the Robot must complete the operation
                //before it goes at HOME/SAFE Position.
                ExecutionService.StopMySamples(ClientId.ToString());
                logger.Debug("StopRun executed. Id:" + ClientId);
            }
        }

        /// <summary>
        /// Determine the presence of a Job by a sample Id.
        /// </summary>
        /// <param name="sampleId">SampleId of job.</param>
        /// <returns>True, if the specified Job is present.</returns>
        public bool HasSample(string sampleId)
        {
            lock (_batches)
            {
                foreach (JobBatch batch in _batches)
                {
                    if (batch.HasSample(sampleId))
                        return true;
                }
            }
            return false;
        }

        public IJobInfo GetJobInfo(string sampleId)
        {
            lock (_batches)
            {
                foreach (JobBatch batch in _batches)
                {
                    IJobInfo jInfo = batch.GetJobInfo(sampleId);
                    if (jInfo != null)
                        return jInfo;
                }
            }
            return null;
        }

        internal IEnumerable<JobBatch> Batches
        {
            get
            {
                // Returns the live list, not a copy, and takes no lock.
                return _batches;
            }
        }

        /// <summary>
        /// The lock on _batches is taken at the first MoveNext and held until the enumeration ends
        /// or is disposed, so callers should not keep the enumeration open while other threads
        /// update batches.
        /// </summary>
        internal  IEnumerable<JobInfo> AllJobInfos
        {
            get
            {
                lock (_batches)
                {
                    foreach (JobBatch batch in _batches)
                    {
                        foreach (JobInfo jInfo in batch)
                        {
                            yield return jInfo;
                        }
                    }
                }
            }
        }

        
        #endregion
        #endregion

        #region Properties

        internal Guid ClientId { get; set; }

        /// <summary>
        /// Normally unused != Empty Guid
        /// </summary>
        private Guid RecoveredClientId { get; set; }

        /// <summary>
        /// Normally unused and Null!
        /// </summary>
        public string Role { get; set; }


        /// <summary>
        /// ISampleExecutionService reference needed to be freed easily.
        /// </summary>
        internal ISampleExecutionService ExecutionService { get; private set; }

        public RunProcessor RunProcessor
        {
            get { return _runProcessor; }
        }

        internal PalPlusDriver Driver
        {
            get { return _driver; }
        }

        /// <summary>
        /// Falls back to the test features when constructed without a driver.
        /// </summary>
        internal IProtocolFeatures Features
        {
            get
            {
                if (_driver == null)
                    return _featuresTesting;
                else
                    return _driver.Features;
            }
        }
        /// <summary>
        /// Only used for testing purposes.
        /// </summary>
        [Obsolete("FOR TESTING ONLY!")]
        private readonly IProtocolFeatures _featuresTesting;

        internal JobBatch CurrentStartedBatch
        {
            get
            {
                return _mostRecentStartedBatch;
            }
        }

        #endregion

        #region tools


        private void UpdateState(string jobId, PalPlusSampleState newState)
        {
            JobInfo jobInfo = (JobInfo)GetJobInfo(jobId);
            if (jobInfo == null)
            {
                logger.Warn("The Job '{0}' to update the State is not existing!", jobId);
                return;
            }
            jobInfo.JobState = newState;
            logger.Trace("State for job '{0}' changed to '{1}'.", jobId, newState);
        }

        private void FetchResults(SampleStateChangedEventArgs args)
        {
            JobInfo jInfo = (JobInfo)GetJobInfo(args.SampleId);
            if (jInfo == null)
            {
                logger.Error("Cannot fetch JobInfo '{0}' object because this client doesn't know about this job.", args.SampleId);
                return;
            }

            // An existing validation error is kept when the report carries no reason.
            if (!string.IsNullOrEmpty(args.InvalidReason))
            {
                jInfo.ValidationError = args.InvalidReason;
            }

            // Rejected invalid samples get no execution log; they are marked as deleted after an
            // earlier failure. For all other terminal states a failed log load is recorded in
            // ProcessingError. Only PalException, CommunicationException and TimeoutException are
            // caught; other exceptions reach the caller.
            if (args.NewState != SampleState.RejectedInvalidSample)
            {
                Exception gotException = null;
                try
                {
                    var execLog = ExecutionService.GetExecutionLogAsDto(ClientId.ToString(), args.SampleId);
                    if (execLog != null)
                    {
                        jInfo.SetExecutionLog(execLog);
                    }
                }
                catch (PalException px)
                {
                    gotException = px;
                }
                catch (CommunicationException cx)
                {
                    gotException = cx;
                }
                catch (TimeoutException tx)
                {
                    gotException = tx;
                }
                if (gotException != null)
                {
                    jInfo.ProcessingError = "Error while loading execution logs.";
                }
            }
            else
            {
                jInfo.ProcessingError = "Sample was deleted because a previous sample terminated with an error.";
            }
            logger.Trace("Job terminated: " + jInfo);
        }

        #endregion

        public void Clear()
        {
            lock (_batches)
            {
                foreach (JobBatch batch in _batches)
                {
                    batch.Dispose();
                }
                _batches.Clear();
                if (RunProcessor != null)
                    RunProcessor.Clear();
            }
        }

        /// <summary>
        /// For Testing only
        /// </summary>
        /// <param name="batch"></param>
        [Obsolete("For Testing only")]
        internal void AddBatchForTesting(JobBatch batch)
        {
            // Unlike RunBatch, this attaches no state observer handler and takes no lock.
            _batches.Add(batch);
            batch.InitializeStart();
        }

        /// <summary>
        /// Resumes the active run.
        /// </summary>
        public bool Resume()
        {
            // Without the PauseResume feature this throws NotSupportedException instead of
            // returning false.
            if (Features.IsActive(ProtocolFeatures.PauseResume))
            {
                return ExecutionService.Resume(ClientId.ToString());
            }
            else
            {
                throw new NotSupportedException("Resume is not supported.");
            }
        }
        
        /// <summary>
        /// Pauses the active run. This relies on a Paused event to actually pause but it makes the virtual buttons in the UI bechave well. 
        /// </summary>
        public bool RequestPause()
        {
            // Without the PauseResume feature this throws NotSupportedException instead of
            // returning false.
            if (Features.IsActive(ProtocolFeatures.PauseResume))
            {
                return ExecutionService.RequestPause(ClientId.ToString());
            }
            else
            {
                throw new NotSupportedException("Request Pause is not supported.");
            }
        }
    }
}
