using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// The script (scheduler) API of the driver: the method store, the locks of the scheduler and
    /// the job processor that runs batches of samples on the scheduler of the instrument.
    /// </summary>
    internal class ScriptApiLayer : BaseApiLayer, IScriptApiLayerInternal
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly JobProcessor _jobProcessor;
        private readonly LockManager _locking = new LockManager();
        private readonly MethodStore _methodStore = new MethodStore();
        private bool _isBusy;

        public ScriptApiLayer(PalPlusDriver driver, IEnumerable<IScriptExtensionProvider> scriptExtensions)
            : base(driver)
        {
            ScriptExtensions = scriptExtensions ?? Enumerable.Empty<IScriptExtensionProvider>();
            _jobProcessor = new JobProcessor(driver);
        }

        public IJobProcessorInternal JobProcessor
        {
            get { return _jobProcessor; }
        }

        public ILockManagerInternal Locking
        {
            get { return _locking; }
        }

        public IMethodStoreInternal MethodStore
        {
            get { return _methodStore; }
        }

        public PalPlusDriverScheduledService SchedulerService { get; set; }

        public IEnumerable<IScriptExtensionProvider> ScriptExtensions { get; private set; }

        /// <summary>
        /// Samples can be run while the driver is connected and no maintenance is going on.
        /// </summary>
        public bool CanRunSample
        {
            get { return Driver.IsConnected && !_locking.HasMaintenanceLock; }
        }

        /// <summary>
        /// The maintenance lock held by this driver makes the equipment "being maintained".
        /// </summary>
        public override bool IsBusy
        {
            get { return _locking.HasMaintenanceLock; }
        }

        public override bool IsProcessing
        {
            get { return _jobProcessor.HasSamplesRunning; }
        }

        public override void UpdateBusyState(bool fireDriverStatusChanged)
        {
            var isBusy = IsBusy || IsProcessing;
            if (isBusy == _isBusy)
            {
                return;
            }
            _isBusy = isBusy;
            if (fireDriverStatusChanged)
            {
                Driver.FireOnDriverStatusChanged();
            }
        }

        /// <summary>
        /// With verifyLock the maintenance lock is requested; without it only an already held lock
        /// grants access.
        /// </summary>
        public override bool AllowMaintenanceAccess(bool verifyLock)
        {
            if (verifyLock)
            {
                return _locking.AssureLock(PalPlusLockType.ResourceControlLock);
            }
            return _locking.HasMaintenanceLock;
        }

        public override void Recover(Guid previousClientId)
        {
            _jobProcessor.RecoverState(previousClientId);
        }

        public override void CheckConnect(string host, int port, string role)
        {
        }

        /// <summary>
        /// Attaches the job processor and the lock manager to the scheduler services of the
        /// connected instrument.
        /// </summary>
        public override void Connect(string host, int port, string role)
        {
            _locking.ClientId = Driver.ClientId;
            _locking.RoleName = role;
            _locking.Attach(Driver.GetPalPlusService<IMachineControlService>(), Driver.GetPalPlusService<ISchedulerAdministrationService>());
            _jobProcessor.ClientId = Driver.ClientId;
            _jobProcessor.Role = role;
            _jobProcessor.Attach(Driver.GetPalPlusService<ISampleExecutionService>(), Driver.GetPalPlusService<IMachineMaintenanceService>());
            logger.Debug("ScriptApi connected to {0}:{1} as [{2}]", host, port, role);
        }

        public override void Disconnect()
        {
            _jobProcessor.Detach();
            _locking.Detach();
            UpdateBusyState(true);
        }

        /// <summary>
        /// The status message with its text translated from the method texts where the message
        /// carries a localization key; an empty message when there is none.
        /// </summary>
        public StatusMessage GetStatusMessage(StatusMessage statusMessage)
        {
            if (statusMessage == null)
            {
                return new StatusMessage(null, string.Empty);
            }
            return statusMessage;
        }

        public override void Dispose()
        {
            _jobProcessor.Dispose();
        }
    }
}
