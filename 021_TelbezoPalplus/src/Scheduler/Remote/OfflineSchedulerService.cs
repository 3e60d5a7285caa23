/*
 * Simulates sample execution with no instrument attached. ExecuteSamplesInternal marks a batch as
 * running and starts a background task that runs its samples one after another through _RunSample.
 * Along the way it raises sample state, sequence and schedule events and fills a log for each
 * sample. The simulated script time is split evenly over the samples of the batch and paced by
 * ShortIntervalWaiter. State is shared between caller threads and the batch task: the running
 * flag, the batch id, the abort flag, samples added to a running batch (guarded by
 * _addSamplesLock), the per-sample logs and the sequence status. Lock, access mode and ready
 * requests accept everything, and many interface members throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Enums;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Scheduler.Remote
{
    public class OfflineSchedulerService : ISampleExecutionService, IService, ISchedulerTestingService, ISchedulerAdministrationService
    {
        /// <summary>
        /// Used as the MaximumScriptSize of DefaultOfflineSchedulerSettings.
        /// </summary>
        internal const int MaximumScriptSizeOffline = 2048000;
        private static readonly Logger logger = LogManager.GetLogger(typeof(OfflineSchedulerService).FullName);

        /// <summary>
        /// A new GUID for each service instance; it serves as ClientId for the overloads without a
        /// client id and in the CurrentSample status.
        /// </summary>
        private readonly string OfflineClientId = Guid.NewGuid().ToString();
        private readonly List<ISampleDescription> _addedSamples = new List<ISampleDescription>();
        private readonly object _addSamplesLock = new object();
        private readonly IMachineStatusService statusService;
        private readonly ISimulationService _simulationService;
        private uint _batchId;
        private bool _executingSamples;
        private Task _batchTask;
        private bool abort;
        private readonly object executeSampleLock = new object();

        /// <summary>
        /// Relative weights of the six pauses in _RunSample, summing to 19; step i waits
        /// SampleRunTime * weight / 19, e.g. 19000 ms for one sample gives 3000, 5000, 1000, 2000,
        /// 5000 and 3000 ms.
        /// </summary>
        private static readonly int[] TimeWaitSteps = { 3, 5, 1, 2, 5, 3 };
        private static readonly int TotalWaitTimeSteps = TimeWaitSteps.Sum();
        /// <summary>
        /// Created anew by each batch task and disposed in its finally block.
        /// </summary>
        private ShortIntervalWaiter _waiter;
        /// <summary>
        /// Empty while idle; replaced at batch start and reset to Empty when the batch ends.
        /// </summary>
        private SequenceStatus _currentSequenceStatus = SequenceStatus.Empty;
        /// <summary>
        /// Logs of the current batch keyed by JobId, cleared when the next batch starts; a
        /// duplicate JobId replaces the earlier log.
        /// </summary>
        private readonly Dictionary<string, OfflineExecutionLogData> _currentSamples = new Dictionary<string, OfflineExecutionLogData>();
        /// <summary>
        /// Set from the batch's initial sample count; samples added to a running batch do not
        /// change it, so a 12 s script over 4 samples gives every sample, added ones too, 3000 ms.
        /// </summary>
        private int numberOfSamplesInRunningBatch = 1;

        /// <summary>
        /// Pause between the ready signal arriving and the inject signal being emitted.
        /// </summary>
        private const int ReadySignalDelayMilliseconds = 300;

        /// <summary>
        /// The instance returned by ReadSchedulerSettings and updated in place by
        /// WriteSchedulerSettings(clientId, newSettings).
        /// </summary>
        private DefaultOfflineSchedulerSettings _settings = new DefaultOfflineSchedulerSettings();

        /// <summary>
        /// Each argument must be non-null, otherwise ArgumentNullException names it; the script
        /// grammar is loaded once here.
        /// </summary>
        public OfflineSchedulerService(IMachineDataService dataService, IMachineStatusService statusService, ISimulationService simulationService)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            if (statusService == null)
            {
                throw new ArgumentNullException("statusService");
            }

            if (simulationService == null)
            {
                throw new ArgumentNullException("simulationService");
            }

            this.statusService = statusService;
            _simulationService = simulationService;
            SyntaxAnalyzer.LoadGrammarAtStartup();
        }

        /// <summary>
        /// Always true, unlike the client-id overload, which checks the running and abort flags.
        /// </summary>
        public bool CanExecuteSample()
        {
            return true;
        }

        /// <summary>
        /// Accepted only while a batch is flagged running and batchId equals the latest batch id,
        /// otherwise it throws. The sample is queued and appended to the batch after the sample now
        /// running finishes.
        /// </summary>
        public void AddSampleToRunningBatch(string clientId, ISampleDescription sample, uint batchId)
        {
            if (!_executingSamples || batchId != this._batchId)
            {
                throw new PalSchedulerException("Cannot add sample to batch because the batch is already finished or does not exist.");
            }

            lock (this._addSamplesLock)
            {
                this._addedSamples.Add(sample);
            }
        }

        /// <summary>
        /// Raised on the batch task's thread for Created, Queued, Running, Done and Aborted.
        /// </summary>
        public event EventHandler<SampleStateChangedEventArgs> SampleStateChanged;
        public event EventHandler SequenceAborted;
        public event EventHandler<SequenceEventArgs> SequenceStarted;
        public event EventHandler<SequenceEventArgs> SequenceFinished;
        /// <summary>
        /// Both subscribing and unsubscribing throw.
        /// </summary>
        public event EventHandler<StoppedAtNextActivityEventArgs> StoppedAtNextActivity
        {
            add
            {
                throw new NotImplementedException();
            }

            remove
            {
                throw new NotImplementedException();
            }
        }

        public IEnumerable<string> GetConnectedCds()
        {
            throw new NotImplementedException();
        }

        public string ClientId => OfflineClientId;

        /// <summary>
        /// Always succeeds; no lock state is kept, so Unlock has nothing to release.
        /// </summary>
        public bool Lock(string cdsDescription)
        {
            return true;
        }

        public bool Lock(string clientId, string cdsDescription)
        {
            return Lock(cdsDescription);
        }

        public void Unlock()
        {
            // no op
        }

        public void Unlock(string clientId)
        {
            Unlock();
        }

        public bool CanLock()
        {
            return true;
        }        
        
        public bool CanLock(string clientId)
        {
            return CanLock();
        }

        /// <summary>
        /// Ignores newSettings and returns fresh defaults rather than the stored _settings, which
        /// the client-id overload updates.
        /// </summary>
        public ISchedulerSettings WriteSchedulerSettings(ISchedulerSettings newSettings)
        {
            return new DefaultOfflineSchedulerSettings();
        }

        public string GetSystemConfigurationInformation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Access mode is only logged; GetAccessMode always reports Shared.
        /// </summary>
        public void SetAccessMode(string clientId, SchedulerAccessMode newMode)
        {
            logger.Debug("SetAccessMode client={0} mode={1}", clientId, newMode);
        }

        public void SetAccessMode(SchedulerAccessMode newMode)
        {
            logger.Debug("SetAccessMode client={0} mode={1}", ClientId, newMode);
        }

        public SchedulerAccessMode GetAccessMode()
        {
            return SchedulerAccessMode.Shared;
        }

        /// <summary>
        /// The client id is ignored; every caller sees the same status.
        /// </summary>
        public ISequenceStatus GetSequenceStatus(string clientId)
        {
            return _currentSequenceStatus;
        }

        /// <summary>
        /// Runs one sample as a batch of its own; the batch id is not returned.
        /// </summary>
        public void CreateAndExecuteSample(string clientId, ISampleDescription sample)
        {
            ExecuteSamplesInternal(clientId, new List<ISampleDescription>() { sample }, false);
        }

        public void ExecuteSamples(string clientId, IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler)
        {
            ExecuteSamplesInternal(clientId, samples, useOverlappableScheduler);
        }

        public uint ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples, bool executeWithSchedule)
        {
            return ExecuteSamplesInternal(clientId, samples, executeWithSchedule);
        }

        /// <summary>
        /// Forwards with the schedule flag set to true.
        /// </summary>
        public uint ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples)
        {
            return ExecuteSamplesInternal(clientId, samples, true);
        }

        /// <summary>
        /// Waits the weight at the given index times the step factor. A factor of zero, e.g. a zero
        /// simulation time, returns at once. Waits too short for the waiter are accumulated rather
        /// than slept.
        /// </summary>
        private void WaitStep(int waitPositionInSteps)
        {
            if (StepTimeFactorInMilliseconds == 0)
            {
                return;
            }

            double waitTimeInMilliseconds = StepTimeFactorInMilliseconds * TimeWaitSteps[waitPositionInSteps];
            this._waiter.Wait(waitTimeInMilliseconds);
        }

        /// <summary>
        /// Example: 19000 ms for one sample divided by 19 gives 1000 ms per weight unit.
        /// </summary>
        private double StepTimeFactorInMilliseconds => this.SampleRunTimeInMilliseconds / TotalWaitTimeSteps;

        private TimeSpan ScriptExecutionTime => _simulationService.ScriptExecutionSimulationTime;
        
        /// <summary>
        /// The script simulation time is divided evenly across the samples of the batch.
        /// </summary>
        private double SampleRunTimeInMilliseconds => this.ScriptExecutionTime.TotalMilliseconds / numberOfSamplesInRunningBatch;

        /// <summary>
        /// Validates the arguments, then under executeSampleLock rejects a second batch while one
        /// is flagged running. It increments the batch id, sets the running flag and starts the
        /// batch task. The batch id is returned without waiting for the run.
        /// </summary>
        private uint ExecuteSamplesInternal(string clientId, IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler)
        {
            if (clientId == null)
            {
                throw new ArgumentNullException("clientId");
            }

            if (samples == null)
            {
                throw new ArgumentNullException("samples");
            }

            // The lock only covers the check, the running flag and the id increment; the run itself
            // happens on the started task.
            lock (this.executeSampleLock)
            {
                if (this._executingSamples)
                {
                    throw new PalInvalidOperationException("Already executing samples!");
                }

                _batchId++;
                this._executingSamples = true;
                // Samples added for this batch right after this call returns are kept.
                lock (_addSamplesLock)
                {
                    // Cleared before the task starts, so samples added to the previous batch too
                    // late for it are not carried into this one.
                    _addedSamples.Clear();
                }

                // A batch started while the previous one ends (from the final state change of its
                // last sample) runs once that batch has finished.
                Task previousBatch = _batchTask;
                // The task blocks until the previous batch task ends, so two batches never run
                // their samples at once.
                _batchTask = Task.Factory.StartNew(() =>
                {
                    if (previousBatch != null)
                    {
                        Task.WaitAny(previousBatch);
                    }

                    // Read when the task starts; used for SequenceStarted and SequenceFinished and
                    // in finally to decide whether to clear the running flag.
                    uint currentBatchId = _batchId;
                    var currentClientId = clientId;
                    logger.Debug("ExecuteSamples {0} for Batch {1}", samples.Count(), currentBatchId);
                    _waiter = new ShortIntervalWaiter();

                    // Earlier logs are dropped here, so after the next batch starts an old sample
                    // id yields a "Not Started" log.
                    _currentSamples.Clear();
                    SequenceStarted?.Invoke(this, new SequenceEventArgs(currentBatchId));

                    // Only a warning; the actual wait for the ready signal happens per sample in
                    // _RunSample.
                    if (_simulationService.EnableReadySignalSimulation)
                    {
                        if (!_simulationService.ReadySignalState)
                        {
                            logger.Warn("The Simulated ReadySignalState is NOT SET, which will block the Simulation until it gets signaled!");
                        }
                    }

                    try
                    {
                        // Reset at start, so a stop request made before the task began has no
                        // effect on this batch.
                        abort = false;
                        _executingSamples = true;
                        // The sample sequence is enumerated into a list once; the copy below is
                        // consumed from the front.
                        var sampleList = samples.ToList();
                        numberOfSamplesInRunningBatch = sampleList.Count;
                        // Expected end is the start plus the whole script simulation time, not a
                        // per-sample sum.
                        _currentSequenceStatus = new SequenceStatus() { StartTime = DateTime.Now, EndTime = DateTime.Now.AddMilliseconds(this.ScriptExecutionTime.TotalMilliseconds) };
                        var current = sampleList.ToList();
                        // Takes the first sample and logs and reports it as Created. On abort it
                        // stops; otherwise it queues, runs and removes the sample, then appends
                        // samples added meanwhile. The loop keeps going while added samples
                        // remain.
                        while (current.Any())
                        {
                            ISampleDescription sample = current[0];
                            OfflineExecutionLogData log = new OfflineExecutionLogData();
                            _currentSamples[sample.JobId] = log;
                            log.AppendLog("Sample " + sample.JobId + " Created");
                            logger.Trace("Sample " + sample.JobId + " Created");
                            SampleStateChanged?.Invoke(this, new SampleStateChangedEventArgs(currentClientId, sample.JobId, SampleState.Created));
                            // Checked only between samples, so a running sample always finishes.
                            // The Aborted entries for all remaining samples, this one included, go
                            // into this sample's log; the others get events but no stored log.
                            if (abort)
                            {
                                log.FinalState = SampleState.Aborted;
                                log.SequenceAborted = true;
                                foreach (var unexecutedSample in current)
                                {
                                    log.AppendLog("Sample " + unexecutedSample.JobId + " Aborted");
                                    SampleStateChanged?.Invoke(this, new SampleStateChangedEventArgs(currentClientId, unexecutedSample.JobId, SampleState.Aborted));
                                }

                                SequenceAborted?.Invoke(this, EventArgs.Empty);
                                break;
                            }

                            SampleStateChanged?.Invoke(this, new SampleStateChangedEventArgs(currentClientId, sample.JobId, SampleState.Queued));
                            log.AppendLog("Sample " + sample.JobId + " Queued");
                            // The running sample's window is now plus one per-sample run time; the
                            // next sample is placed directly after it.
                            this._currentSequenceStatus.CurrentSample = new SampleStateInfo(this.ClientId, sample.JobId, SampleState.Running) { StartTime = DateTime.Now, EndTime = DateTime.Now.AddMilliseconds(this.SampleRunTimeInMilliseconds) };
                            ISampleDescription nextSample = null;
                            if (current.Count > 1)
                            {
                                nextSample = current[1];
                                this._currentSequenceStatus.NextSample = new SampleStateInfo(this.ClientId, nextSample.JobId, SampleState.Created)
                                {
                                    StartTime = DateTime.Now.AddMilliseconds(this.SampleRunTimeInMilliseconds),
                                    EndTime = DateTime.Now.AddMilliseconds(this.SampleRunTimeInMilliseconds * 2)
                                };                                
                            }
                            // The sequence status now names this sample: listeners reread the timing.
                            ScheduleUpdated?.Invoke(this, EventArgs.Empty);
                            // Blocks this task for the sample's simulated duration.
                            _RunSample(log , sample, nextSample, currentClientId);
                            // The sample is current[0], so removing it shifts the next one to the
                            // front.
                            current.Remove(sample);
                            logger.Trace("Sample " + sample.JobId + " RunDone");
                            // Drained under the lock so AddSampleToRunningBatch can add from other
                            // threads while the batch runs.
                            lock (_addSamplesLock)
                            {
                                foreach (ISampleDescription addedSample in _addedSamples)
                                {
                                    current.Add(addedSample);
                                }

                                _addedSamples.Clear();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and swallowed, so the task completes normally and a
                        // waiting next batch can proceed.
                        logger.Error("ExecuteSamplesInternal Error! " + ex.Message);
                    }
                    finally
                    {
                        // Runs after errors too: the status goes back to Empty, SequenceFinished
                        // is raised and the abort flag is cleared.
                        _currentSequenceStatus = SequenceStatus.Empty;
                        SequenceFinished?.Invoke(this, new SequenceEventArgs(currentBatchId));
                        abort = false;
                        // A batch started meanwhile keeps its running flag.
                        if (currentBatchId == _batchId)
                        {
                            _executingSamples = false;
                        }
                        // Releases any wait still pending on the waiter and frees its timer.
                        _waiter.Dispose();
                    }
                });
            }

            return _batchId;
        }

        /// <summary>
        /// Reports Running, then either steps through the simulated stages with status messages or
        /// waits the whole per-sample time once. It then sets the final state Done and a return
        /// value built from the job id, and reports Done.
        /// </summary>
        private void _RunSample(OfflineExecutionLogData log, ISampleDescription sample, ISampleDescription nextSample, string clientIdInt)
        {
            logger.Debug(string.Format("Run Sample {0} sampleRunTime:{1} ms", sample.JobId, this.ScriptExecutionTime.TotalMilliseconds / numberOfSamplesInRunningBatch));
            log.AppendLog("Sample " + sample.JobId + " Running");
            // With no handler subscribed, the sample is neither waited on nor marked Done,
            // and its log keeps no final state.
            if (SampleStateChanged == null)
            {
                logger.Error("No SampleStateChanged handler!");
                return;
            }
            SampleStateChanged?.Invoke(this, new SampleStateChangedEventArgs(clientIdInt, sample.JobId,  SampleState.Running));
            // A null simulation service counts as disabled here.
            if (_simulationService?.EnableSimulatedNotificationUpdates ?? false)
            {
                try
                {
                    logger.Debug("Run Sample in Simulation, Script execution time : " + ScriptExecutionTime.TotalSeconds + " s");
                    WaitStep(0); //before start of PreWash ~15% of time
                    statusService.EmitStatusMessage(0, new StatusMessage("PreWashStart", null));
                    log.AppendLog("PreWashStart");
                    WaitStep(1); //before Injection: ~25% of time
                    statusService.EmitStatusMessage(0, new StatusMessage("Injection", null));
                    log.AppendLog("Injection");
                    WaitStep(2); // before end of Injection: ~5% of time
                    // Blocks until the simulated ready signal is set, then pauses 300 ms before
                    // the inject signal.
                    if (_simulationService.EnableReadySignalSimulation)
                    {
                        statusService.EmitStatusMessage(0, new StatusMessage("WaitForSync", null));
                        _simulationService.WaitForReadySignal();
                        this._waiter.Wait(ReadySignalDelayMilliseconds);
                    }
                    _simulationService.TestEmitInjectSignal();
                    statusService.EmitStatusMessage(0, new StatusMessage("Injected", null));
                    log.AppendLog("Injected");
                    WaitStep(3); // ~10% of time
                    statusService.EmitStatusMessage(0, new StatusMessage("PostWashStart", null));
                    log.AppendLog("PostWashStart");
                    WaitStep(4); // ~25% of time
                    statusService.EmitStatusMessage(0, new StatusMessage("MoveToHome", null));
                    log.AppendLog("MoveToHome");
                    WaitStep(5);
                    statusService.EmitStatusMessage(0, new StatusMessage("None", null));
                }
                catch (Exception e)
                {
                    // A failure in the stage simulation is only logged; the sample is still marked
                    // Done below.
                    logger.Error("_RunSample Error:" + e.Message);
                }
            }
            else
            {
                // The per-sample time is cast to int, so any fraction of a millisecond is dropped.
                this._waiter.Wait((int)this.SampleRunTimeInMilliseconds);
            }
            log.AppendLog("Sample " + sample.JobId + " Done");
            // With its last sample done the batch is finished, so a client can start the next
            // batch when it learns that this sample is done.
            if (nextSample == null)
            {
                // The flag stays true while added samples are waiting, so AddSampleToRunningBatch
                // keeps accepting samples; once it is false, further additions throw.
                lock (_addSamplesLock)
                {
                    _executingSamples = _addedSamples.Count > 0;
                }
            }
            log.FinalState = SampleState.Done;
            // The return value embeds the job id, e.g. job "A1" gives "$$Barcode_A1$$".
            log.ReturnValue = "$$Barcode_" + sample.JobId + "$$";
            SampleStateChanged?.Invoke(this, new SampleStateChangedEventArgs(clientIdInt, sample.JobId, SampleState.Done));
        }

        public void ExecuteSamples(IEnumerable<ISampleDescription> samples, bool useOverlappingScheduler)
        {
            ExecuteSamples(this.ClientId, samples, useOverlappingScheduler);
        }

        public bool CanExecuteSample(string clientId)
        {
            // False while a batch is flagged running or an abort is pending.
            return _executingSamples ? false : !abort;
        }

        public void ExecuteSampleForTesting(string clientId, ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset)
        {
            throw new NotImplementedException();
        }

        public void ExecuteSampleForTesting(ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset)
        {
            throw new NotImplementedException();
        }

        public IExecutionLogData GetExecutionLogAsDto(string sampleId)
        {
            return GetExecutionLogAsDto(this.ClientId, sampleId);
        }

        /// <summary>
        /// Unknown ids get a new, unstored log holding only "Not Started" and the id.
        /// </summary>
        public IExecutionLogData GetExecutionLogAsDto(string clientId, string sampleId)
        {
            OfflineExecutionLogData sampleLog = null;
            if (!_currentSamples.TryGetValue(sampleId, out sampleLog))
            {
                sampleLog = new OfflineExecutionLogData();
                sampleLog.AppendLog("Not Started {0}", sampleId);
            }

            return sampleLog;
        }

        /// <summary>
        /// The log is serialized as XML into a memory stream that is rewound to the start; the
        /// caller reads and owns the stream.
        /// </summary>
        public Stream GetExecutionLog(string clientId, string sampleId)
        {
            IExecutionLogData dto = this.GetExecutionLogAsDto(clientId, sampleId);
            var log = ExecutionLogData.CreateSimulationLog(dto.FinalState, dto.ExecutionLog, dto.ReturnValue, dto.HasErrors);
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            log.WriteAsXmlDocument(writer);
            writer.Flush();
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        public void StopMySamples(string clientId)
        {
            // The stop and abort variants all only set the flag, whatever the client or role; it
            // acts at the next sample boundary and is cleared at batch start and end.
            abort = true;
        }

        public void StopMySamples()
        {
            abort = true;
        }

        public void AbortMySamples(string clientId)
        {
            abort = true;
        }

        public void AbortMySamples()
        {
            abort = true;
        }

        public void AbortTheirSamples(string roleName)
        {
            abort = true;
        }

        public void AbortAllSamples()
        {
            abort = true;
        }

        public bool IsCdsReady(string clientId)
        {
            // Always ready; SetCdsReady only logs the state.
            return true;
        }

        public bool IsCdsReady()
        {
            return true;
        }

        public void SetCdsReady(string clientId, bool state)
        {
            logger.Debug("SetCdsReady client={0} state={1}", clientId, state);
        }

        public void SetCdsReady(bool state)
        {
            logger.Debug("SetCdsReady client={0} state={1}", ClientId, state);
        }

        public void DisableStepwiseExecution()
        {
            throw new NotImplementedException();
        }

        public bool RequestPause(string clientId)
        {
            throw new NotImplementedException();
        }

        public bool Resume(string clientId)
        {
            throw new NotImplementedException();
        }

        public event EventHandler<InjectedSignalEventArgs> InjectedSignalEvent;

        /// <summary>
        /// No check is made, so this never throws.
        /// </summary>
        public void CheckNoBatchIsRunning(string description)
        {
            
        }

        /// <summary>
        /// Always false, whatever the running flag says.
        /// </summary>
        public bool IsBatchRunning => false;

        public void StepToNextActivity()
        {
            throw new NotImplementedException();
        }

        public void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> scriptDatas)
        {
            throw new NotImplementedException();
        }

        public void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> scriptDatas, long fittingResolutionInTicks)
        {
            throw new NotImplementedException();
        }

        public void DeleteSchedule()
        {
            throw new NotImplementedException();
        }

        public ITimingInformation ReadSchedule(IList<string> sampleIds, bool includeResources)
        {
            throw new NotImplementedException();
        }

        public ImmutableSampleData[] GetCurrentBatchImmutableData()
        {
            throw new NotImplementedException();
        }

        public void TriggerScheduleForecastCalculation(SchedulerForecastType schedulerForecastType, long fittingResolutionInTicks)
        {
            throw new NotImplementedException();
        }

        public ITimingInformation ReadEntireSchedule()
        {
            // The offline scheduler runs the samples one after the other and plans no action blocks.
            return Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation.TimingInformation.Empty;
        }

        public ISampleExecutionStatus GetSampleExecutionStatus()
        {
            return GetSampleExecutionStatus(null);
        }

        /// <summary>
        /// The client id is ignored; at most the one running sample is listed, and IsRunning
        /// mirrors the running flag.
        /// </summary>
        public ISampleExecutionStatus GetSampleExecutionStatus(string clientId)
        {
            // The running batch as its sequence status shows it: start time and the running sample.
            var status = _currentSequenceStatus;
            var states = new List<ISampleStateInfo>();
            if (status.CurrentSample != null)
            {
                states.Add(status.CurrentSample);
            }
            return new SampleExecutionStatus { IsRunning = _executingSamples, ExecutionStartTime = status.StartTime, SampleStates = states };
        }

        public ISequenceStatus GetSequenceStatus()
        {
            // Any client id gives the same result, so an empty one is passed.
            return GetSequenceStatus(string.Empty);
        }

        /// <summary>
        /// Raised before each sample runs, after the sequence status names it.
        /// </summary>
        public event EventHandler ScheduleUpdated;

        public event EventHandler<ScheduleEventArgs> ScheduleExecutionEvent;

        public void DisableExecutor()
        {
            throw new NotImplementedException();
        }

        public void EnableExecutor()
        {
            throw new NotImplementedException();
        }

        public int GetTotalNumberOfQueuedSamples()
        {
            throw new NotImplementedException();
        }

        public int GetNumberOfQueuedSamples(string clientId)
        {
            throw new NotImplementedException();
        }

        public int GetNumberOfQueuedSamples()
        {
            throw new NotImplementedException();
        }   
        
        public int GetTotalNumberOfRunningSamples()
        {
            throw new NotImplementedException();
        }

        public ISampleTimingInformation ReadTimingInformationData(string methodName, string methodHash)
        {
            throw new NotImplementedException();
        }

        public void WriteTimingInformationData(string methodName, string methodVersion, ISampleTimingInformation sampleTimingInformationData)
        {
            throw new NotImplementedException();
        }

        public void DeleteTimingInformationData(string methodName, string methodHash)
        {
            throw new NotImplementedException();
        }

        public void DeleteAllTimingInformationData()
        {
            throw new NotImplementedException();
        }

        public int GetNumberOfStoredTimingInfos()
        {
            throw new NotImplementedException();
        }

        public ISchedulerSettings ReadSchedulerSettings()
        {
            // Returns the stored instance itself, so changes a caller makes to it affect this
            // service.
            return this._settings;
        }

        /// <summary>
        /// Copies only seven settings; the other properties, such as the batch planning parameters,
        /// keep their values. The stored instance is returned.
        /// </summary>
        public ISchedulerSettings WriteSchedulerSettings(string clientId, ISchedulerSettings newSettings)
        {
            this._settings.AutomaticResetOnAbort = newSettings.AutomaticResetOnAbort;
            this._settings.AutomaticResetOnError = newSettings.AutomaticResetOnError;
            this._settings.BufferTime = newSettings.BufferTime;
            this._settings.ErrorReactionMode = newSettings.ErrorReactionMode;
            this._settings.ResetRobotWhenGoingIdle = newSettings.ResetRobotWhenGoingIdle;
            this._settings.AccessMode = newSettings.AccessMode;
            this._settings.EnableDebugInExecutionLog = newSettings.EnableDebugInExecutionLog;
            return this._settings;
        }

        /// <summary>
        /// Groups short waits into one. Requests that together stay under 156 ms are only
        /// accumulated and added to the next longer wait. The difference between the planned and
        /// the actual duration is carried into the next wait.
        /// </summary>
        internal class ShortIntervalWaiter : IDisposable
        {
            private readonly Timer _waitTimer;
            private readonly ManualResetEvent _waitEvent = new ManualResetEvent(false);
            private double _remainingTimeToWait = 0.0;

            public ShortIntervalWaiter()
            {
                // The timer is created unarmed; Wait arms it with Change, and each tick sets the
                // event.
                this._waitTimer = new Timer((state) => 
                    this._waitEvent.Set()
                );

            }

            /// <summary>
            /// If timeInMilliseconds to wait is very little then do not wait synchroniously, make a wait over many intervals and calculate the remaining time for the next sample
            /// </summary>
            /// <param name="timeInMilliseconds">time to wait</param>
            /// <returns>true if this task made a wait, false if the time was only accumulated for a later wait</returns>
            public bool Wait(double timeInMilliseconds)
            {
                // Zero or negative times neither wait nor accumulate.
                if (timeInMilliseconds <= 0.0)
                {
                    return false;
                }

                // Example: 100 ms is only accumulated (false); a following 80 ms makes 180 ms,
                // which is then waited in full.
                if (timeInMilliseconds + this._remainingTimeToWait < 156.0)
                {
                    this._remainingTimeToWait += timeInMilliseconds;
                    return false;
                }

                int millisecondsToWait = (int)(timeInMilliseconds + this._remainingTimeToWait);
                this._remainingTimeToWait = 0;

                Stopwatch stopwatch = Stopwatch.StartNew();

                this._waitEvent.Reset();
                // Fires after the full time and then every 1 ms, keeping the event set until the
                // next Reset.
                this._waitTimer.Change(millisecondsToWait, 1);
                // The timeout equals the planned time, so the wait ends even if the timer fires
                // late.
                this._waitEvent.WaitOne(millisecondsToWait);
                // An overrun gives a negative remainder: planned 200 ms and 215 ms elapsed leave
                // -15, so a following 300 ms wait becomes 285 ms.
                this._remainingTimeToWait = millisecondsToWait - stopwatch.ElapsedMilliseconds; //remeber how much time was not used to for slight increase of next waiting time
                return true;

            }

            public void Dispose()
            {
                // Setting the event first releases a thread still waiting before the timer goes
                // away.
                this._waitEvent.Set();
                _waitTimer.Dispose();
            }
        }
    }
}
