/*
 * Turns PalPlus data-logging packets for states and signals into SignalChanged events that carry
 * the signal's address, an injected flag and a processed flag. When the driver connects outside a
 * pre-connect run, Attach subscribes to packets, machine object changes, injected-signal events
 * and scheduler batch starts. Detach removes those subscriptions and empties both caches. Each
 * packet's object id is resolved to a MachineObjectReference that is cached in _signals, and it is
 * flagged as injected when it matches one of the chromatograph inject signals that
 * UpdateChromatographySystemsInjectSignals collects; that rebuild runs again whenever a GC or LC
 * description object changes. When the driver is online with the V41 injected-signal feature and
 * the script API, packets are never flagged as injected; instead, injected-signal events for jobs
 * of the current batch raise SignalChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.SchedulerInterface.Interface;
using NLog;
using GC = Telbezo.Palplus.PalPlusObjects.MachineObjects.GC;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Signals
{
    internal class SignalDispatcher
    {
        private readonly ISampleExecutionService _sampleExecutionService;

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// int.MinValue means no subscription is held, and a negative id returned by
        /// AddDataLoggingSubscription means it failed; Detach only removes ids greater than -1.
        /// </summary>
        private int _subscriptionId = int.MinValue;

        private readonly IPalPlusDriverInternal _driver;

        /// <summary>
        /// Cache from packet object id to machine object reference, filled lazily by
        /// HandleSignalDispatch and seeded by AddInjectSignal. It is locked on itself because
        /// packet callbacks and the rebuild task both write it.
        /// </summary>
        private readonly Dictionary<Guid, MachineObjectReference> _signals = new Dictionary<Guid, MachineObjectReference>();

        /// <summary>
        /// Accessed by the dispatch callback under its own lock, while it is rebuilt under the same
        /// lock on a background task.
        /// </summary>
        private readonly HashSet<MachineObjectReference> _injectSignalList = new HashSet<MachineObjectReference>(); 

        private readonly IMachineStatusService _machineStatusService;

        private readonly IMachineDataService _machineDataService;

        /// <summary>
        /// Batch from the latest JobBatchStarted event; injected-signal events are ignored until a
        /// batch has started.
        /// </summary>
        private Driver.Scheduled.IJobInfoBatch _currentRunningBatches;

        public event EventHandler<SignalEventArgs> SignalChanged;

        /// <summary>
        /// Throws on a null service. _sampleExecutionService is fetched only with the ScriptApi
        /// flag, and Attach and Detach check that same flag before touching it.
        /// </summary>
        public SignalDispatcher(PalPlusSignalsService signalsService)
        {
            if (signalsService == null)
            {
                throw new ArgumentNullException("signalsService");
            }
            _driver = signalsService.Driver;
            _machineDataService = signalsService.GetPalPlusService<IMachineDataService>();
            _machineStatusService = signalsService.GetPalPlusService<IMachineStatusService>();
            if (_driver.TypeAndMode.HasFlag(DriverApiType.ScriptApi))
            {
                _sampleExecutionService = signalsService.GetPalPlusService<ISampleExecutionService>();
            }
            _driver.ConnectDriver += Driver_ConnectDriver;
            _driver.DisconnectDriver += Driver_DisconnectDriver;
        }

        /// <summary>
        /// Pre-connect runs are skipped so subscriptions are made only on the real connection.
        /// </summary>
        private void Driver_ConnectDriver(object sender, DriverConnectionEventArgs e)
        {
            if (e.PreConnectRun)
            {
                return;
            }
            Attach();
        }

        private void Driver_DisconnectDriver(object sender, DriverConnectionEventArgs e)
        {
            if (e.PreConnectRun)
            {
                return;
            }
            Detach();
        }

        /// <summary>
        /// A failed status subscription is logged, not thrown, so the other subscriptions and the
        /// inject-signal rebuild still happen. The rebuild runs synchronously on the connecting
        /// thread.
        /// </summary>
        private void Attach()
        {
            _machineDataService.MachineObjectChanged += MachineDataService_MachineObjectChanged;
            var data = new StatusSubscriptionData(DataLoggerEndpoint.CreateLocal(HandleSignalDispatch), Base.SubscriptionTopics.States | (Base.SubscriptionTopics.Signals));
            if ((_subscriptionId = _machineStatusService.AddDataLoggingSubscription(_driver.ClientId, data)) < 0)
            {
                logger.Error("Unable to enable subscription.");
            }
            if(_driver.Features.IsActive(ProtocolFeatures.V41InjectedSignal) && _driver.TypeAndMode.HasFlag(DriverApiType.ScriptApi))
            {
                _sampleExecutionService.InjectedSignalEvent += SampleExecutionService_InjectedSignalEvent;
            }
            if (_driver.Services.HasService<Driver.Scheduled.IPalPlusSchedulerService>())
            {
                _driver.Services.GetService<Driver.Scheduled.IPalPlusSchedulerService>().JobBatchStarted += SchedulerService_JobBatchStarted;
            }
            UpdateChromatographySystemsInjectSignals();
        }

        private void SchedulerService_JobBatchStarted(object sender, Driver.Scheduled.JobBatchEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            _currentRunningBatches = e.Batch;
        }

        /// <summary>
        /// Only events whose SampleId equals a JobId in the current batch raise anything. The
        /// chromatograph id is first looked up among GC objects, matching their Injected parameter;
        /// if no GC has that id, it is looked up among LC objects, checking Injected1 to Injected4
        /// in that order. The first signal whose id matches OutputSignalGuid is raised with both
        /// injected and processed set to true. Guid strings that cannot be parsed throw from the
        /// Guid constructor.
        /// </summary>
        private void SampleExecutionService_InjectedSignalEvent(object sender, InjectedSignalEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (_currentRunningBatches == null)
            {
                return;
            }
            var sampleId = e.SampleId;
            var chromObjectId = new Guid(e.ChromatographGuid);
            var targetSignalId = new Guid(e.OutputSignalGuid);

            if (_currentRunningBatches.Jobs.Any(x => sampleId.Equals(x.JobId)))
            {
                MachineObjectReference targetMachineRef = null;
                // Matches on the chromatograph's ObjectId rather than its name.
                var chromObj = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("GCDescription")).FirstOrDefault(x => x.ObjectId.Equals(chromObjectId));
                if (chromObj != null)
                {
                    // The Injected parameter counts only when its value is a
                    // MachineObjectReference whose id matches the target signal.
                    var injectedParam = (chromObj?.GetParameter("Injected"))?.Value;
                    var injectedSignal = injectedParam as MachineObjectReference;
                    if (injectedSignal != null)
                    {
                        if (injectedSignal.ObjectId.Equals(targetSignalId))
                        {
                            targetMachineRef = injectedSignal;
                        }
                    }
                }
                else
                {
                    // This branch is reached only when no GC object has the chromatograph id.
                    var lcChromObj = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("LCDescription")).FirstOrDefault(x => x.ObjectId.Equals(chromObjectId));
                    var gcChromObj = lcChromObj.ToModelObject<LC>();
                    if (gcChromObj.Injected1.Value != null && gcChromObj.Injected1.Value.ObjectId.Equals(targetSignalId))
                    {
                        targetMachineRef = gcChromObj.Injected1.Value;
                    }
                    else if (gcChromObj.Injected2.Value != null && gcChromObj.Injected2.Value.ObjectId.Equals(targetSignalId))
                    {
                        targetMachineRef = gcChromObj.Injected2.Value;
                    }
                    else if (gcChromObj.Injected3.Value != null && gcChromObj.Injected3.Value.ObjectId.Equals(targetSignalId))
                    {
                        targetMachineRef = gcChromObj.Injected3.Value;
                    }
                    else if (gcChromObj.Injected4.Value != null && gcChromObj.Injected4.Value.ObjectId.Equals(targetSignalId))
                    {
                        targetMachineRef = gcChromObj.Injected4.Value;
                    }
                }
                // An event whose signal id matches none of the chromatograph's inject parameters
                // is dropped silently.
                if (targetMachineRef != null)
                {
                    SignalChanged?.Invoke(this, new SignalEventArgs(targetMachineRef.Address, true, true, DateTime.Now));
                }
            }
        }

        /// <summary>
        /// Reverses Attach. A failure to remove the subscription is logged and the rest still runs.
        /// The id is reset to int.MinValue, and both caches are cleared under their own locks so a
        /// later Attach rebuilds them.
        /// </summary>
        internal void Detach()
        {
            _machineDataService.MachineObjectChanged -= MachineDataService_MachineObjectChanged;
            if (_subscriptionId > -1)
            {
                try
                {
                    _machineStatusService.RemoveDataLoggingSubscription(_subscriptionId);
                }
                catch (Exception e)
                {
                    logger.ErrorException("Unable to remove subscription.", e);
                }
            }
            if (_driver.Features.IsActive(ProtocolFeatures.V41InjectedSignal) && _driver.TypeAndMode.HasFlag(DriverApiType.ScriptApi))
            {
                _sampleExecutionService.InjectedSignalEvent -= SampleExecutionService_InjectedSignalEvent;
            }
            if (_driver.Services.HasService<Driver.Scheduled.IPalPlusSchedulerService>())
            {
                _driver.Services.GetService<Driver.Scheduled.IPalPlusSchedulerService>().JobBatchStarted -= SchedulerService_JobBatchStarted;
            }
            _subscriptionId = int.MinValue;
            lock (_injectSignalList)
            {
                _injectSignalList.Clear();
            }
            lock (_signals)
            {
                _signals.Clear();
            }
        }

        /// <summary>
        /// Only changes to GC or LC description objects trigger a rebuild. It runs on a background
        /// task so that the change callback does not wait for the remote queries.
        /// </summary>
        private void MachineDataService_MachineObjectChanged(object sender, MachineObjectEventArgs e)
        {
            var modifiedObject = e.ModifiedMachineObject;
            if (modifiedObject == null)
            {
                return;
            }
            if ((modifiedObject.DescriptionName == "LCDescription") || (modifiedObject.DescriptionName == "GCDescription"))
            {
                System.Threading.Tasks.Task.Factory.StartNew(UpdateChromatographySystemsInjectSignals);                
            }
        }

        /// <summary>
        /// Data-logging callback. It assumes every packet is a DataLoggingPacket, and any
        /// exception, including a failed cast, is logged by message only. The cache is read under
        /// the lock but the remote fetch runs outside it, so two packets for the same new id may
        /// both fetch, and the last write wins. A packet whose object cannot be found is dropped
        /// with a warning.
        /// </summary>
        void HandleSignalDispatch(object packetObject)
        {
            if (packetObject== null)
            {
                return;
            }
            try
            {
                var packet = (Base.DataLoggingPacket)packetObject;
                MachineObjectReference machineObjRef;
                bool cached;
                lock (_signals)
                {
                    cached = _signals.TryGetValue(packet.ObjectId, out machineObjRef);
                }
                if (!cached)
                {
                    var machineObject = _machineDataService.GetMachineObject(packet.ObjectId, Base.ParameterFramework.ParameterFragment.All);
                    if (machineObject == null)
                    {
                        logger.Warn("HandleSignalDispatch: Object with ID {0} not found. Signal NOT dispatched!", packet.ObjectId);
                        return;
                    }
                    machineObjRef = machineObject.GetReference();
                    lock (_signals)
                    {
                        _signals[packet.ObjectId] = machineObjRef;
                    }
                }
                // Only a boolean payload counts: true gives processed true, while false, null or
                // any non-boolean value gives false.
                var data = packet.Data as bool?;
                var processed = (data ?? false);

                var isInjected = false;
                // Online drivers with the V41 feature and the script API report injections through
                // SampleExecutionService_InjectedSignalEvent instead, so packets are never flagged
                // as injected here. In every other case, the packet is flagged when its object id
                // is in the inject list.
                if (!_driver.IsOffline && _driver.Features.IsActive(ProtocolFeatures.V41InjectedSignal) && _driver.TypeAndMode.HasFlag(DriverApiType.ScriptApi))
                {
                    isInjected = false;
                }
                else
                {
                    lock (_injectSignalList)
                    {
                        // Matching is by ObjectId, not by reference equality of the stored
                        // references.
                        isInjected = _injectSignalList.Any(s => (s.ObjectId == packet.ObjectId));
                    }
                }
                SignalChanged?.Invoke(this, new SignalEventArgs(machineObjRef.Address, isInjected, processed, DateTime.Now));
                if (isInjected)
                {
                    logger.Info("Injected on {0}", machineObjRef.Address);
                }
                else
                {
                    logger.Info("Signaled '{0}' on {1}", processed, machineObjRef.Address);
                }
            }
            catch (Exception e)
            {
                logger.Error("HandleSignalDispatch:" + e.Message);
            }
        }

        /// <summary>
        /// Must be called while the _injectSignalList lock is held; its only caller holds it.
        /// Seeding _signals lets HandleSignalDispatch skip the remote lookup for inject signals.
        /// </summary>
        private void AddInjectSignal(MachineObjectReference injectedSignal)
        {
            _injectSignalList.Add(injectedSignal);
            lock (_signals)
            {
                _signals[injectedSignal.ObjectId] = injectedSignal;
            }
        }

        /// <summary>
        /// Holds the _injectSignalList lock for the whole rebuild, remote queries included, so
        /// HandleSignalDispatch waits on its injected check until the rebuild ends. With the script
        /// API, the locking role name selects a single system: a name starting with "GC" searches
        /// GC objects with that exact name, and one starting with "LC" searches LC objects with
        /// that exact name. With only the direct API, every GC and LC system is used. With neither
        /// API the list stays empty.
        /// </summary>
        private void UpdateChromatographySystemsInjectSignals()
        {
            lock (_injectSignalList)
            {
                _injectSignalList.Clear();
                try
                {
                    var scriptRoleGcName = string.Empty;
                    var onlyApiEnabled = false;
                    if (_driver.ScriptApi != null)
                    {
                        scriptRoleGcName = _driver.ScriptApi.Locking.RoleName;
                        // A script API without a role name leaves the list cleared and enables no
                        // inject signals.
                        if (string.IsNullOrEmpty(scriptRoleGcName))
                        {
                            logger.Warn("No Role/GCName specified for Inject Signals Configuration!");
                            return;
                        }

                    }
                    else if (_driver.DirectApi != null)
                    {
                        onlyApiEnabled = true;
                    }
                    else
                    {
                        return;
                    }
                    // Example: role "GC2" searches only GC objects named "GC2" and skips the LC
                    // section; a role starting with neither prefix searches nothing and ends in
                    // the empty-list warning.
                    if (onlyApiEnabled || scriptRoleGcName.StartsWith("GC"))
                    {
                        IMachineObjectData[] gcSystems = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("GCDescription"), Base.ParameterFramework.ParameterFragment.All).ToArray();
                        var foundSystems = 0;
                        foreach (var gcSys in gcSystems)
                        {
                            if (onlyApiEnabled || gcSys.Name == scriptRoleGcName)
                            {
                                var gc = gcSys.ToModelObject<GC>();
                                if (gc != null)
                                {
                                    // Each matched system is fetched again by reference with all
                                    // parameters before its Injected value is read.
                                    gc = _machineDataService.GetMachineObject(gc.GetReference(), Base.ParameterFramework.ParameterFragment.All).ToModelObject<GC>();
                                    MachineObjectReference injSignal = gc.Injected.Value;
                                    if (injSignal != null)
                                    {
                                        // Counts the inject signals found rather than the systems,
                                        // so the warning below means no usable signal was found.
                                        foundSystems++;
                                        AddInjectSignal(injSignal);
                                    }
                                    else
                                    {
                                        logger.Warn("No signal associated with the Injected parameter of the GC {0}.", gc);
                                    }
                                }
                            }
                        }
                        if (foundSystems == 0)
                        {
                            logger.Warn("No GC object found with name " + scriptRoleGcName);
                        }
                    }
                    if (onlyApiEnabled || scriptRoleGcName.StartsWith("LC"))
                    {
                        IMachineObjectData[] lcSystems = _machineDataService.GetMachineObjects(MachineObjectReference.FromDescription("LCDescription"), Base.ParameterFramework.ParameterFragment.All).ToArray();
                        var foundSystems = 0;

                        foreach (var lcSys in lcSystems)
                        {
                            if (onlyApiEnabled || lcSys.Name == scriptRoleGcName)
                            {
                                var lc = lcSys.ToModelObject<LC>();
                                if (lc != null)
                                {
                                    lc = _machineDataService.GetMachineObject(lc.GetReference(), Base.ParameterFramework.ParameterFragment.All).ToModelObject<LC>();
                                    // An LC can contribute up to four signals, one for each
                                    // non-null Injected parameter.
                                    if (lc.Injected1.Value != null)
                                    {
                                        foundSystems++;
                                        AddInjectSignal(lc.Injected1.Value);
                                    }
                                    if (lc.Injected2.Value != null)
                                    {
                                        foundSystems++;
                                        AddInjectSignal(lc.Injected2.Value);
                                    }
                                    if (lc.Injected3.Value != null)
                                    {
                                        foundSystems++;
                                        AddInjectSignal(lc.Injected3.Value);
                                    }
                                    if (lc.Injected4.Value != null)
                                    {
                                        foundSystems++;
                                        AddInjectSignal(lc.Injected4.Value);
                                    }
                                }
                            }
                        }
                        if (foundSystems == 0)
                        {
                            logger.Warn("No LC object found with name " + scriptRoleGcName);
                        }
                    }
                    // The HashSet drops duplicates, so Count can be lower than the sum of the
                    // counters.
                    if (_injectSignalList.Count == 0)
                    {
                        logger.Warn("No Inject Signals have been found for {0} Chromatography system. Notification (InjectSignal) are NOT enabled!", scriptRoleGcName);
                    }
                    else
                    {
                        logger.Info("Enabled the following Inject Signals:" + string.Join(",", _injectSignalList.Select(m => m.ObjectName).ToArray()));
                    }
                }
                catch (Base.Exceptions.PalException palException)
                {
                    logger.ErrorException("Unable to update runtime configuration.", palException);
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                    logger.ErrorException("Communication error.", cex);
                }
                catch (TimeoutException tex)
                {
                    logger.ErrorException("Communication error.", tex);
                }
            }
        }
    }
}
