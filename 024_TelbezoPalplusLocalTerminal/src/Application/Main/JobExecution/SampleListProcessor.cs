/*
 * Runs one client's sample work against the robot services under a random GUID string made at
 * construction, which the session, lock, settings-write and execution calls pass as the client id.
 * A workable order is to open a session, lock the scheduler, reset its settings, start execution,
 * then unlock and close, though nothing here enforces it. Execution turns a job into sample
 * descriptions and sends them as one batch. State-change events for this client feed a map of
 * sample states, and the processor counts as running while that map holds any sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Session;

using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.SchedulerInterface.Interface;

using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution
{
    internal class SampleListProcessor
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(SampleListProcessor).FullName);

        #region Fields

        /// <summary>
        /// Keyed by sample id and holds only samples whose last reported state is not terminal, so
        /// an empty map means nothing is pending.
        /// </summary>
        private readonly Dictionary<string, SampleState> sampleStates;
        private string clientId;

        #endregion

        #region Constructor

        public SampleListProcessor()
        {
            this.sampleStates = new Dictionary<string, SampleState>();
            // Stored as a GUID string, which the session methods parse back with new Guid.
            this.clientId = Guid.NewGuid().ToString();
        }

        #endregion

        #region Properties

        public string ClientId { get { return this.clientId; } }

        #endregion

        #region Public Methods

        public void OpenSession(IMachineLocalService machineLocalService, string connectionRole)
        {
            if (machineLocalService == null)
            {
                throw new ArgumentNullException("machineLocalService");
            }

            if (string.IsNullOrEmpty(this.clientId))
            {
                throw new ArgumentException("clientId");
            }

            machineLocalService.OpenClientSession(new Guid(this.clientId), ClientLocation.InProcess, connectionRole, "Local Terminal");
        }

        public void CloseSession(IMachineLocalService machineLocalService)
        {
            if (machineLocalService == null)
            {
                throw new ArgumentNullException("machineLocalService");
            }

            if (string.IsNullOrEmpty(this.clientId))
            {
                throw new ArgumentException("clientId");
            }

            machineLocalService.CloseClientSession(new Guid(this.clientId));
        }

        /// <summary>
        /// When another client holds the lock this throws rather than returning false; the result
        /// reports only whether Lock itself succeeded.
        /// </summary>
        public bool LockScheduler(ISchedulerAdministrationService schedulerAdministrationService)
        {
            if (!schedulerAdministrationService.CanLock(this.clientId))
            {
                throw new PalResourceNotAvailableException("Cannot proceed.\nThe robot is already locked by another client.");
            }
            
            return schedulerAdministrationService.Lock(this.clientId, "GC1");
        }

        public void ResetSchedulerSettings(ISchedulerAdministrationService schedulerAdministrationService)
        {
            // Only the fields set below change; every other setting read here is written back
            // unchanged under this client's id.
            var settings = schedulerAdministrationService.ReadSchedulerSettings();
            settings.BufferTime = 30;
            settings.ResetRobotWhenGoingIdle = true;
            settings.AutomaticResetOnAbort = true;
            settings.AutomaticResetOnError = true;
            settings.ErrorReactionMode = ErrorReaction.OnErrorContinue;
            settings.EnableDebugInExecutionLog = false;
            settings.AccessMode = SchedulerAccessMode.Exclusive;

            schedulerAdministrationService.WriteSchedulerSettings(clientId, settings);
        }

        public void UnLockScheduler(ISchedulerAdministrationService schedulerAdministrationService)
        {
            schedulerAdministrationService.Unlock(this.clientId);
        }

        /// <summary>
        /// This is an iterator, so none of its code runs, not even the null checks, until the
        /// caller starts enumerating. If the service refuses this client, the sequence is empty and
        /// no batch is sent, although the descriptions were already built. Otherwise the whole
        /// batch goes out before the first job id is yielded.
        /// </summary>
        public IEnumerable<string> StartSampleExecution(ISampleExecutionService sampleExecutionService, JobData job)
        {
            if (sampleExecutionService == null)
            {
                throw new ArgumentNullException("sampleExecutionService");
            }

            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            // Materialised so that the logged count, the batch sent and the ids yielded all come
            // from one set of descriptions.
            var sampleDescriptions = this.CreateSampleDescriptionsFromJob(job).ToList();

            if (sampleExecutionService.CanExecuteSample(this.clientId) == false)
            {
                yield break;
            }
            
            logger.Debug("SampleList with {0} samples sent to robot.", sampleDescriptions.Count());

            sampleExecutionService.ExecuteSampleBatch(this.clientId, sampleDescriptions, job.IsOverlappable);

            foreach (ISampleDescription description in sampleDescriptions)
            {
                yield return description.JobId;
            }
        }

        #endregion

        #region Private Methods

        private IEnumerable<ISampleDescription> CreateSampleDescriptionsFromJob(JobData job)
        {
            var sampleCreator = new SampleCreator();
            var builders = sampleCreator.CreateSampleBuilders(job);
            return sampleCreator.GetSampleDescriptionsFrom(builders);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Depends only on events passed to UpdateStatus, so right after a batch is sent and before
        /// any event arrives this is still true.
        /// </summary>
        public bool CanExecuteSamples
        {
            get { return !IsRunnig; }
        }

        public bool IsRunnig
        {
            get { return sampleStates.Any(); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Events from other clients are ignored. Each state is recorded, and Aborted, Done, Error
        /// or Refused then drops the sample. For example, a sample reported in a non-terminal state
        /// and then as Done is added and then removed, so IsRunnig returns to false if no other
        /// sample is tracked. A repeated terminal event first re-adds the sample and then removes
        /// it, which leaves the map unchanged.
        /// </summary>
        public void UpdateStatus(SampleStateChangedEventArgs e)
        {
            if (e.ClientId.Equals(this.clientId))
            {
                sampleStates[e.SampleId] = e.NewState;

                logger.Debug("SampleId: {0}  -  New Sample State: {1}", e.SampleId, e.NewState);

                if (e.NewState == SampleState.Aborted
                    || e.NewState == SampleState.Done
                    || e.NewState == SampleState.Error
                    || e.NewState == SampleState.Refused)
                {
                    sampleStates.Remove(e.SampleId);

                    logger.Debug("SampleId: {0} removed from dictionary", e.SampleId);
                }
            }
        }

        #endregion
    }
}
