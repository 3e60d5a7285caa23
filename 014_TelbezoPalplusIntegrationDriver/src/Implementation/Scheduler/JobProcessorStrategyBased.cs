/*
 * Drives sample batches through the robot's sample execution service for one client id. Attach
 * subscribes to sample state changes, measures the clock offset and creates the batch strategy and
 * the run processor; Detach and Dispose undo this. A batch becomes tracked when it is run or
 * scheduled. Each state change for this client updates the matching job and is then passed to the
 * strategy. The strategy's batch-started, batch-finished and job-updated events come back here,
 * set the batch's signals and are re-raised as this processor's own events. Operations that talk
 * to the scheduler require Attach first and throw otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Runs sample batches on the scheduler of the robot and tracks the states of their jobs. How
    /// batches are started and when they count as started or finished depends on the firmware;
    /// that part is the batch strategy chosen on Attach (see BatchStrategy.Create), the job
    /// processor keeps the batches and hands the scheduler's sample events to it.
    /// </summary>
    internal class JobProcessor : IJobProcessorInternal
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly PalPlusDriver _driver;
        /// <summary>
        /// The list object itself serves as the lock, and Batches hands out copies of it.
        /// </summary>
        private readonly List<IJobBatchInternal> _batches = new List<IJobBatchInternal>();
        private IBatchStrategy _strategy;
        private IRunProcessorInternal _runProcessor;
        /// <summary>
        /// Set when the strategy reports a batch started. Only Clear resets it.
        /// </summary>
        private IJobBatchInternal _currentBatch;
        /// <summary>
        /// Counter behind GetNextCompatibilityBatchId, incremented atomically.
        /// </summary>
        private int _compatibilityBatchId;

        internal JobProcessor(PalPlusDriver driver)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            _driver = driver;
        }

        public event EventHandler<EventArgs> IdleStateChanged;
        public event EventHandler<JobBatchEventArgs> JobBatchCompleted;
        public event EventHandler JobBatchIsPaused;
        public event EventHandler<JobBatchEventArgs> JobBatchStarted;
        public event EventHandler<JobBatchTimingUpdatedEventArgs> JobBatchTimingUpdate;
        public event EventHandler<JobEventArgs> JobUpdated;

        public IBatchStrategy Strategy
        {
            get { return _strategy; }
        }

        public IEnumerable<IJobInfoInternal> AllJobInfos
        {
            // Flattens a snapshot of the batches, and each batch's Jobs is itself a snapshot.
            get { return Batches.SelectMany(b => b.Jobs).Cast<IJobInfoInternal>().ToList(); }
        }

        public IEnumerable<IJobBatchInternal> Batches
        {
            get
            {
                lock (_batches)
                {
                    return _batches.ToList();
                }
            }
        }

        public Guid ClientId { get; set; }

        public IJobBatchInternal CurrentBatch
        {
            get { return _currentBatch; }
        }

        public IPalPlusDriverInternal Driver
        {
            get { return _driver; }
        }

        public ISampleExecutionService ExecutionService { get; private set; }

        public IProtocolFeatures Features
        {
            get { return _driver.Features; }
        }

        public bool HasSamplesRunning
        {
            // False while detached.
            get { return _strategy != null && _strategy.RunningJobsStrategy.HasSamplesRunning; }
        }

        public string Role { get; set; }

        public IRunProcessorInternal RunProcessor
        {
            get { return _runProcessor; }
        }

        /// <summary>
        /// Robot time minus host time, measured on Attach.
        /// </summary>
        public TimeSpan PalOffsetTime { get; set; }

        /// <summary>
        /// Attaches to the scheduler of the robot and chooses the batch strategy and the run
        /// processor for its firmware.
        /// </summary>
        public void Attach(ISampleExecutionService executionService, IMachineMaintenanceService maintenanceService)
        {
            if (executionService == null) throw new ArgumentNullException("executionService");
            // Re-attaching detaches first, so no handler is ever subscribed twice.
            if (ExecutionService != null)
            {
                Detach();
            }
            ExecutionService = executionService;

            PalOffsetTime = TimeSpan.Zero;
            if (maintenanceService != null)
            {
                // Example: the robot reads 10:00:05 while the host reads 10:00:00, giving +5 s,
                // which ToCorrectedTime subtracts. The host side uses local time from
                // DateTime.Now.
                PalOffsetTime = maintenanceService.GetDateTime().Subtract(DateTime.Now);
            }

            // Subscribed before the strategy exists. HandleSampleStateChanged copies the strategy
            // to a local variable and skips strategy calls while it is null.
            ExecutionService.SampleStateChanged += HandleSampleStateChanged;

            _strategy = BatchStrategy.Create(this);
            _strategy.OnBatchStarted += OnBatchStrategyBatchStarted;
            _strategy.OnBatchFinished += OnBatchStrategyBatchFinished;
            _strategy.OnJobUpdated += OnStrategyJobUpdated;
            _strategy.RunningJobsStrategy.IdleStateChanged += OnIdleStateChanged;
            logger.Debug("JobProcessor attached with {0}", _strategy);

            // Created last, so RunProcessor is null until here. The methods below check for that.
            _runProcessor = new RunProcessorFactory().CreateRunProcessor(this);
        }

        public void Detach()
        {
            // The strategy unsubscribes from the execution service on Dispose, so it goes first.
            if (_strategy != null)
            {
                _strategy.OnBatchStarted -= OnBatchStrategyBatchStarted;
                _strategy.OnBatchFinished -= OnBatchStrategyBatchFinished;
                _strategy.OnJobUpdated -= OnStrategyJobUpdated;
                _strategy.RunningJobsStrategy.IdleStateChanged -= OnIdleStateChanged;
                _strategy.Dispose();
                _strategy = null;
            }
            // The subscription and the clock offset are dropped together, and the next Attach
            // measures the offset again.
            if (ExecutionService != null)
            {
                ExecutionService.SampleStateChanged -= HandleSampleStateChanged;
                ExecutionService = null;
                PalOffsetTime = TimeSpan.Zero;
            }
            if (_runProcessor != null)
            {
                _runProcessor.Dispose();
                _runProcessor = null;
            }
        }

        public DateTime ToCorrectedTime(DateTime robotTime)
        {
            // Example: robot time 10:00:05 with an offset of +5 s gives 10:00:00 on the host
            // clock.
            return robotTime - PalOffsetTime;
        }

        /// <summary>
        /// A new, empty batch of the kind the strategy needs; it is tracked once it is run.
        /// </summary>
        public IJobBatchInternal CreateBatch()
        {
            // Throws when detached, because the strategy decides which kind of batch is created.
            CheckAttached();
            return (IJobBatchInternal)_strategy.CreateBatch();
        }

        public void RunBatch(IJobBatchInternal batch)
        {
            if (batch == null) throw new ArgumentNullException("batch");
            CheckAttached();
            lock (_batches)
            {
                // All steps run under the batch-list lock, so two RunBatch calls cannot interleave
                // initialization, tracking and execution. An already tracked batch is not added
                // twice, so a batch can be run again.
                _strategy.Initialize(batch);
                if (!_batches.Contains(batch))
                {
                    _batches.Add(batch);
                }
                if (_runProcessor != null)
                {
                    // Timing data of the previous run is cleared before the new batch executes.
                    _runProcessor.Clear();
                }
                _strategy.ExecuteBatch(batch);
            }
        }

        public bool StartCalculateSchedule(IJobBatchInternal batch, TimeSpan fittingResolution)
        {
            if (batch == null) throw new ArgumentNullException("batch");
            CheckAttached();
            lock (_batches)
            {
                if (!_batches.Contains(batch))
                {
                    _batches.Add(batch);
                }
            }
            // The run processor must accept a calculation-only run before the scheduler is asked.
            // Otherwise false is returned and nothing is sent, though the batch stays tracked. The
            // fitting resolution goes to the service as ticks.
            if (_runProcessor == null || !_runProcessor.StartCalculationOnly(batch, fittingResolution))
            {
                return false;
            }
            ExecutionService.CalculateSchedule(ClientId.ToString(), batch.ToSamples(), fittingResolution.Ticks);
            return true;
        }

        /// <summary>
        /// Adds samples to the batch running on the robot, where the firmware can.
        /// </summary>
        public bool TryAddSamplesToRunningBatch(Dictionary<ISampleDescription, ISamplePosition> samplesToAdd, out IJobInfoBatch runningBatch)
        {
            runningBatch = null;
            // Read once into a local, so a batch starting concurrently cannot swap the target
            // mid-call.
            var batch = _currentBatch;
            // Refuses when no batch has started, when it has completed, when detached, or when the
            // firmware lacks the add-to-running-batch feature.
            if (batch == null || batch.HasCompleted || ExecutionService == null
                || !Features.IsActive(ProtocolFeatures.V41AddSamplesToRunningBatch))
            {
                return false;
            }
            // Locking the batch object serializes concurrent adds to the same running batch.
            lock (batch)
            {
                foreach (var sample in samplesToAdd)
                {
                    // The job is added locally before the robot is told, so a state change
                    // reported for it matches a job. If the service throws a PalException, this
                    // sample is removed and the loop stops, while samples added before it stay.
                    batch.AddSample(sample.Key.JobId, sample.Key, sample.Value);
                    try
                    {
                        ExecutionService.AddSampleToRunningBatch(ClientId.ToString(), sample.Key, batch.SequenceId);
                    }
                    catch (PalException e)
                    {
                        batch.RemoveSample(sample.Key.JobId);
                        logger.Warn("Cannot add samples to the batch! " + e.Message);
                        return false;
                    }
                }
            }
            runningBatch = batch;
            return true;
        }

        public void AbortAll()
        {
            // Does nothing with an empty client id or while detached.
            if (ClientId == Guid.Empty || ExecutionService == null)
            {
                return;
            }
            logger.Warn("AbortRun requested. Id:" + ClientId + " role=" + Role);
            // Blocks up to 20 s for each unfinished batch before the abort is sent.
            // AbortAllSamples takes no client id, unlike StopMySamples.
            WaitForBatchesStarted();
            ExecutionService.AbortAllSamples();
        }

        public void StopAll()
        {
            if (ClientId == Guid.Empty || ExecutionService == null)
            {
                return;
            }
            logger.Warn("StopRun requested. Id:" + ClientId);
            WaitForBatchesStarted();
            // Only this client's samples are stopped.
            ExecutionService.StopMySamples(ClientId.ToString());
        }

        public bool RequestPause()
        {
            CheckAttached();
            // Without the pausable-scheduler feature this throws NotSupportedException rather than
            // calling the robot.
            if (!Features.IsActive(ProtocolFeatures.V41SchedulerPausable))
            {
                throw new NotSupportedException("Request Pause is not supported.");
            }
            return ExecutionService.RequestPause(ClientId.ToString());
        }

        public bool Resume()
        {
            CheckAttached();
            if (!Features.IsActive(ProtocolFeatures.V41SchedulerPausable))
            {
                throw new NotSupportedException("Resume is not supported.");
            }
            return ExecutionService.Resume(ClientId.ToString());
        }

        public void OnJobBatchIsPaused()
        {
            JobBatchIsPaused?.Invoke(this, EventArgs.Empty);
        }

        public void RecoverState(Guid clientId)
        {
            // The running-jobs tracking is reset before all tracked batches are dropped.
            if (_strategy != null)
            {
                _strategy.RunningJobsStrategy.Reset();
            }
            Clear();
        }

        public void Clear()
        {
            lock (_batches)
            {
                // Batches are disposed as well as forgotten, which for JobBatch releases its wait
                // handles. Waiting on such a batch afterwards throws ObjectDisposedException.
                foreach (var batch in _batches)
                {
                    (batch as IDisposable)?.Dispose();
                }
                _batches.Clear();
                _currentBatch = null;
                if (_runProcessor != null)
                {
                    _runProcessor.Clear();
                }
            }
        }

        public IJobInfo GetJobInfo(string sampleId)
        {
            // First match in batch order, so an id present in several batches resolves to the
            // earliest tracked one.
            return Batches.Select(b => b.GetJobInfo(sampleId)).FirstOrDefault(j => j != null);
        }

        public bool HasSample(string sampleId)
        {
            return Batches.Any(b => b.HasSample(sampleId));
        }

        public IJobBatchInternal GetBatch(uint sequenceId)
        {
            return Batches.FirstOrDefault(b => b.SequenceId == sequenceId);
        }

        public uint GetNextCompatibilityBatchId()
        {
            // Interlocked.Increment returns the new value, so the first id handed out is 1.
            return (uint)Interlocked.Increment(ref _compatibilityBatchId);
        }

        public TimeSpan GetJobRemainingTime(string jobId)
        {
            // Without a run processor, this returns zero instead of throwing.
            return _runProcessor == null ? TimeSpan.Zero : _runProcessor.GetActiveSequenceTiming(jobId);
        }

        public BatchTimingStatus GetJobSequenceTimingStatus()
        {
            // Without a run processor, this returns the empty status.
            return _runProcessor == null ? BatchTimingStatus.Empty : _runProcessor.CurrentSequenceTimingStatus;
        }

        public void FireBatchJobTimingUpdateEvent()
        {
            // The event arguments are built only when someone listens.
            if (_runProcessor != null && JobBatchTimingUpdate != null)
            {
                JobBatchTimingUpdate(this, _runProcessor.CreateSequenceTimingUpdatedEventArgs());
            }
        }

        public void OnBatchStrategyBatchStarted(object sender, JobBatchEventArgs batchEventArgs)
        {
            var batch = (IJobBatchInternal)batchEventArgs.Batch;
            // This becomes the batch that TryAddSamplesToRunningBatch adds to.
            _currentBatch = batch;
            // Signals exist only on JobBatch instances, so other implementations just get the
            // event.
            var jobBatch = batch as JobBatch;
            if (jobBatch != null)
            {
                jobBatch.OnStarted();
            }
            JobBatchStarted?.Invoke(this, batchEventArgs);
        }

        public void OnBatchStrategyBatchFinished(object sender, JobBatchEventArgs batchEventArgs)
        {
            var jobBatch = batchEventArgs.Batch as JobBatch;
            if (jobBatch != null)
            {
                // The batch is signalled first, releasing its Wait callers and raising its own
                // event, before the processor-level event is raised.
                jobBatch.OnBatchCompleted();
            }
            JobBatchCompleted?.Invoke(this, batchEventArgs);
        }

        public void OnJobUpdated(JobEventArgs args)
        {
            // The processor-level event is raised before the job's batch raises its own
            // JobUpdated.
            JobUpdated?.Invoke(this, args);
            var jobBatch = args.JobInfo != null ? args.JobInfo.Batch as JobBatch : null;
            if (jobBatch != null)
            {
                jobBatch.OnJobUpdated(args);
            }
        }

        public void Dispose()
        {
            // Detaching first stops state events before the batches they would touch are disposed.
            Detach();
            Clear();
        }

        private void OnStrategyJobUpdated(object sender, JobEventArgs e)
        {
            OnJobUpdated(e);
        }

        private void OnIdleStateChanged(object sender, EventArgs e)
        {
            IdleStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A sample of this client changed its state on the scheduler: the job gets the state (and
        /// on a final state the execution log), then the strategy decides about its batch.
        /// </summary>
        private void HandleSampleStateChanged(object sender, SampleStateChangedEventArgs e)
        {
            if (e == null) throw new ArgumentNullException("e");
            // The service reports samples of every client, and only those matching ClientId are
            // handled here.
            if (e.ClientId != ClientId.ToString())
            {
                logger.Trace("HandleSampleStateChanged from different client {0}", e.ClientId);
                return;
            }

            // Local copy so a concurrent Detach that nulls the field cannot cause a null
            // dereference between the two uses.
            var strategy = _strategy;
            if (strategy != null)
            {
                // Running-job tracking sees every state change of this client, even for samples
                // with no known job.
                strategy.RunningJobsStrategy.UpdateSampleState(e.NewState);
            }

            var jobInfo = GetJobInfo(e.SampleId) as IJobInfoInternal;
            if (jobInfo == null)
            {
                logger.Warn("The Job '{0}' to update the State is not existing!", e.SampleId);
                return;
            }

            // An empty reason leaves any earlier validation error in place.
            if (!string.IsNullOrEmpty(e.InvalidReason))
            {
                jobInfo.ValidationError = e.InvalidReason;
            }
            // Aborted maps to the Error state. The separate SequenceAborted flag keeps an abort
            // distinguishable, and JobBatch.IsAborted reads that flag.
            jobInfo.JobState = ToJobState(e.NewState);
            if (e.NewState == SampleState.Aborted)
            {
                jobInfo.SetSequenceAborted(true);
            }
            // The execution log is fetched only once the job's state counts as final.
            if (jobInfo.HasCompleted)
            {
                FetchExecutionLog(jobInfo);
            }

            if (strategy != null)
            {
                // The strategy sees the job only after its state, error and log are set.
                strategy.UpdateJobState(jobInfo, e.NewState);
            }
        }

        private static PalPlusSampleState ToJobState(SampleState state)
        {
            // Done becomes PostProcessed. Refused and Deleted both become Rejected, and any
            // unlisted state becomes Unspecified.
            switch (state)
            {
                case SampleState.Created:
                    return PalPlusSampleState.Created;
                case SampleState.Queued:
                    return PalPlusSampleState.InQueue;
                case SampleState.Running:
                    return PalPlusSampleState.Running;
                case SampleState.Done:
                    return PalPlusSampleState.PostProcessed;
                case SampleState.Refused:
                case SampleState.Deleted:
                    return PalPlusSampleState.Rejected;
                case SampleState.Aborted:
                case SampleState.Error:
                    return PalPlusSampleState.Error;
                default:
                    return PalPlusSampleState.Unspecified;
            }
        }

        private void FetchExecutionLog(IJobInfoInternal jobInfo)
        {
            // Read into a local in case Detach clears the property during the call.
            var executionService = ExecutionService;
            if (executionService == null)
            {
                return;
            }
            try
            {
                // Service, communication and timeout errors are stored on the job as a processing
                // error rather than thrown out of the event handler. Other exceptions are not
                // caught.
                var log = executionService.GetExecutionLogAsDto(ClientId.ToString(), jobInfo.JobId);
                if (log != null)
                {
                    jobInfo.SetExecutionLogData(log);
                }
            }
            catch (PalException)
            {
                jobInfo.ProcessingError = "Error while loading execution logs.";
            }
            catch (CommunicationException)
            {
                jobInfo.ProcessingError = "Error while loading execution logs.";
            }
            catch (TimeoutException)
            {
                jobInfo.ProcessingError = "Error while loading execution logs.";
            }
        }

        /// <summary>
        /// Batches that are being started are waited for (up to 20 s each), so an abort reaches
        /// them on the robot.
        /// </summary>
        private void WaitForBatchesStarted()
        {
            // Completed batches are skipped. Example: three unfinished batches that never start
            // delay the caller by up to 60 s.
            foreach (var batch in Batches.Where(b => !b.HasCompleted))
            {
                batch.WaitToBeStarted(20000);
            }
        }

        private void CheckAttached()
        {
            // Both the service and the strategy are required. Attach sets both, and Detach clears
            // both.
            if (ExecutionService == null || _strategy == null)
            {
                throw new DriverOperationFailedException("The scheduler is not attached; connect the driver first.");
            }
        }
    }
}
