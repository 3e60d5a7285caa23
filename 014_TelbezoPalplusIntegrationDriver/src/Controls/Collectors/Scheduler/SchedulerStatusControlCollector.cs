/*
 * Reports a scheduler run as named entries passed to Add: a start entry, sample batch updates,
 * status or error messages and a finish entry. Activate checks that a job processor and a run
 * processor exist, subscribes to driver and run-processor events, and starts at once if a run is
 * already going. Deactivate stops, then unsubscribes. Start and Stop change the started flag under
 * SampleDataRetrieveLock, and SendAllSamplesData checks that flag under the same lock, so no
 * sample batch is added before "StartSchedule" or after "FinishedSchedule".
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors.Scheduler
{
    /// <summary>
    /// Subclasses add version-specific events by overriding the register/unregister pair and
    /// calling the base version first.
    /// </summary>
    abstract class SchedulerStatusControlCollector : ControlDataCollector
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Written only inside SampleDataRetrieveLock, by Start and Stop.
        /// </summary>
        private bool _started = false;

        #region Properties

        /// <summary>
        /// Hides the base Driver with a cast, which throws if the driver is not a PalPlusDriver.
        /// </summary>
        protected PalPlusDriver Driver => (PalPlusDriver)base.Driver;

        protected bool IsStarted => _started;

        /// <summary>
        /// Null when the driver or its ScriptApi is null; Activate treats null as a driver without
        /// the scripting API.
        /// </summary>
        protected IJobProcessorInternal JobProcessor => Driver?.ScriptApi?.JobProcessor;

        /// <summary>
        /// Dereferences JobProcessor without a null check, so it may be read only after Activate
        /// has confirmed JobProcessor is non-null.
        /// </summary>
        protected IRunProcessorInternal RunProcessor => JobProcessor.RunProcessor;

        /// <summary>
        /// Orders the start, finish, batch and subclass state entries against each other and
        /// against changes to the started flag.
        /// </summary>
        protected readonly object SampleDataRetrieveLock = new object();

        #endregion

        internal SchedulerStatusControlCollector(IPalPlusDriverInternal driver)
            : base(driver, ControlCollectorDataTypes.None)
        {
        }

        #region Register Events

        /// <summary>
        /// Every subscription here must be undone in UnRegisterSchedulerEvents, which Deactivate
        /// relies on to detach the same handlers.
        /// </summary>
        protected virtual void RegisterSchedulerEvents()
        {
            Driver.StatusMessageChanged += OnStatusMessageChanged;

            if (RunProcessor != null)
            {
                RunProcessor.OnRunStartedOrStopped += OnStartedStoppedOrError;
                RunProcessor.OnSamplesUpdated += OnSamplesUpdated;
            }
        }

        protected virtual void UnRegisterSchedulerEvents()
        {
            Driver.StatusMessageChanged -= OnStatusMessageChanged;

            if (RunProcessor != null)
            {
                RunProcessor.OnRunStartedOrStopped -= OnStartedStoppedOrError;
                RunProcessor.OnSamplesUpdated -= OnSamplesUpdated;
            }
        }

        #endregion

        #region Activate /Deactivate

        /// <summary>
        /// Both checks run before base.Activate, so a failed check leaves the collector inactive
        /// with no handlers attached.
        /// </summary>
        public override void Activate()
        {
            if (JobProcessor == null)
            {
                throw new DriverException("You must use the Scripting API driver!");
            }

            if (RunProcessor == null)
            {
                throw new DriverException($"No {nameof(RunProcessor)} Processor found!");
            }

            base.Activate();
            RegisterSchedulerEvents();

            // A run that began before activation raises no start event here. If a Started event
            // also arrives, the IsStarted check in Start stops a second "StartSchedule" from being
            // added.
            if (RunProcessor.IsStarted)
            {
                Start(delayStartup: true);
            }
            logger.Debug($"Activated: {nameof(RunProcessorV3)} " + (RunProcessor.IsStarted ? "Started" : "Stopped"));
        }

        public override void Deactivate()
        {
            // Stop runs first so that a running collector adds "FinishedSchedule" before its
            // handlers are detached.
            Stop();
            UnRegisterSchedulerEvents();
            base.Deactivate();
        }

        #endregion

        /// <summary>
        /// Returns at once, and the work runs on a task. With delayStartup the task waits one
        /// second before checking state.
        /// </summary>
        protected void Start(bool delayStartup)
        {
            Task.Factory.StartNew(() =>
            {
                if (delayStartup)
                {
                    Thread.Sleep(1000);
                }

                lock (SampleDataRetrieveLock)
                {
                    if (IsStarted)
                    {
                        logger.Trace("Collector is already started!");
                        return;
                    }

                    // Checked inside the lock because the run may have stopped during the delay or
                    // before the task was scheduled.
                    if (!RunProcessor.IsStarted)
                    {
                        logger.Trace("Run is not started, collector not started!");
                        return;
                    }

                    _started = true;
                    logger.Debug("Collector started");
                    Add("StartSchedule", new CollectorStartDto()
                    {
                        StartTimeUtc = RunProcessor.ExecutionStartTime.ToUniversalTime(),
                        StatusMessage = RunProcessor.LastMessage,
                        IsV4Scheduler = RunProcessor is RunProcessorV4
                    });
                }

                // Runs outside the first lock. SendAllSamplesData locks again and rechecks
                // IsStarted, so a Stop in between means no batch is sent. Errors are logged
                // because nothing observes this task.
                try
                {
                    SendAllSamplesData();
                }
                catch (Exception ex)
                {
                    logger.Error("Start Collector - Error GetSampleDataDTO! " + ex.Message);
                }
            });
        }

        protected void Stop()
        {
            lock (SampleDataRetrieveLock)
            {
                if (IsStarted)
                {
                    _started = false;
                    Add("FinishedSchedule", string.Empty);
                    logger.Debug("Collector stopped");
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Checks are made in the order error, message, start, stop, and only the first true one is
        /// handled. An event with both an error and Stopped set adds "ErrorMessage" and leaves the
        /// collector started.
        /// </summary>
        private void OnStartedStoppedOrError(object sender, RunProcessorArgs e)
        {
            logger.Debug($"{nameof(OnStartedStoppedOrError)}: " + (RunProcessor.IsStarted ? "Started" : "Stopped"));

            if (e.HasError)
            {
                Add("ErrorMessage", e.Error);
                return;
            }

            if (e.HasMessage)
            {
                Add("StatusMessageChanged", e.Message);
                return;
            }

            if (e.Started)
            {
                Start(delayStartup: false);
                return;
            }

            if (e.Stopped)
            {
                Stop();
                return;
            }
        }

        /// <summary>
        /// This IsStarted check is an unlocked early exit, and SendAllSamplesData rechecks under
        /// the lock. The whole batch is sent, not just the updated IDs, which are only logged.
        /// </summary>
        private void OnSamplesUpdated(object sender, RunProcessorSamplesUpdateArgs e)
        {
            if (!IsStarted)
            {
                logger.Trace($"Not Started! Cannot {nameof(OnSamplesUpdated)}");
                return;
            }
            Task.Factory.StartNew(() =>
            {
                string message = string.Join(",", e.UpdatedSampleIds);
                logger.Debug("New Samples Added :" + message);
                try
                {
                    SendAllSamplesData();
                }
                catch (Exception ex)
                {
                    logger.Error($"{nameof(OnSamplesUpdated)} - Error {nameof(SendAllSamplesData)}! " + ex.Message);
                }
            });
        }

        #endregion

        /// <summary>
        /// An empty batch adds nothing. The missing-processor and not-started cases are logged and
        /// return rather than throw.
        /// </summary>
        internal void SendAllSamplesData()
        {
            if (RunProcessor == null)
            {
                logger.Error($"{nameof(SendAllSamplesData)} : {nameof(SchedulerStatusControlCollector)} is not initialized!");
                return;
            }

            lock (SampleDataRetrieveLock)
            {
                if (!IsStarted)
                {
                    logger.Error("Collector not started!");
                    return;
                }

                SampleDataDto[] sampleDataList = RunProcessor.GetSampleBatchDataDto();
                if (sampleDataList.Length > 0)
                {
                    logger.Debug($"{nameof(SendAllSamplesData)} UpdateSchedule - Samples :{sampleDataList.Length} ");
                    Add("UpdateSchedule", new CollectorUpdateDto(sampleDataList));
                }
            }
        }
        
        /// <summary>
        /// Raised by the driver, not the run processor. It is forwarded without checking IsStarted,
        /// under the same entry name that run-processor message events use.
        /// </summary>
        private void OnStatusMessageChanged(object sender, StatusMessageEventArgs e)
        {
            Add("StatusMessageChanged", e.Message);
        }

    }
}
