/*
 * Forwards scheduler operations to a remote scheduler SOAP web service and turns the events the
 * service pushes back into local .NET events. When the underlying machine connection goes from
 * Disconnected to Connected, the service derives the scheduler endpoint from the machine endpoint,
 * opens a new client proxy, reads the server's maximum script size and registers one consumer per
 * pushed event name; only then does it count itself as connected. Overloads that take a client id
 * first check it against the control service's id and then hand off to the id-less overload, which
 * sends that stored id. Sample batches are size-checked against the stored limit before sending,
 * and a method's payload is flagged only on the first sample that uses each method hash. Replies
 * are mapped from the web service DTOs into the scheduler interface types. Most operations lock
 * the instance.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice;
using System.IO;
using System.Xml;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Serialization;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.ServiceModel.Channels;
using System.Threading;
using Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using NLog;
using Telbezo.Palplus.Scheduler;
using Telbezo.Palplus.Scheduler.DtoImplementation;
using Telbezo.Palplus.Scheduler.Remote;
using SchedulerAccessMode = Telbezo.Palplus.SchedulerInterface.Sample.SchedulerAccessMode;
using WebserviceAccessMode = Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.SchedulerAccessMode;
using SchedulerForecastType = Telbezo.Palplus.SchedulerInterface.Enums.SchedulerForecastType;
using WebserviceForecastType = Telbezo.Palplus.SchedulerIntegration.PalPlusSchedulerWebservice.SchedulerForecastType;
using SampleStateChangedEventArgs = Telbezo.Palplus.SchedulerInterface.Interface.SampleStateChangedEventArgs;
using StoppedAtNextActivityEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.StoppedAtNextActivityEventArgsType;
using SampleStateChangedEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.SampleStateChangedEventArgsType;
using InjectedSignalEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.InjectedSignalEventArgsType;
using SequenceEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.SequenceEventArgsType;
using ScheduleEventArgsType = Telbezo.Palplus.PalPlusApi.PalPlusWebservice.ScheduleEventArgsType;


namespace Telbezo.Palplus.Scheduler.Remote
{
    /// <summary>
    /// One object serves the execution, testing and administration interfaces, so all of them share
    /// the same proxy, connection flag, script size limit and client id.
    /// </summary>
    internal class RemoteSchedulerService : RemoteServiceBase,
        ISampleExecutionService,
        IService,
        ISchedulerTestingService,
        ISchedulerAdministrationService,
        IDisposable
    {
        /// <summary>
        /// ReadTiming and ReadTimingInformationData parse resource type names against this enum
        /// when the server is treated as legacy, then cast the result to ResourceType. The numeric
        /// values here, not ResourceType's own, therefore decide the result: a legacy "GC" parses
        /// to 2 and becomes the ResourceType whose value is 2.
        /// </summary>
        internal enum LegacyResourceType
        {
            Robot = 0x00,
            Incubator = 0x01,
            GC = 0x02,
            Unknown = 0x04
        }

        /// <summary>
        /// Records pushed event payloads of an unexpected type and schedule event types that fail
        /// to parse; those events are dropped after logging.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced by a new client on every OpenProxy; null until the first connect.
        /// </summary>
        private PalPlusSchedulerWebserviceSoapClient soapClient;

        private readonly IMachineRemoteService palPlusRemoteService;
        private readonly IMachineControlService controlService;
        private IMachineDataService dataService;
        private readonly ITransportFactory transportFactory;
        /// <summary>
        /// The scheduler web service address opened by OpenProxy, not the machine endpoint it was
        /// derived from; null before the first connect.
        /// </summary>
        private Uri connectedEndpoint;
        /// <summary>
        /// Read from the server in ConnectSchedulerService and stays zero until then. It is the
        /// limit for both a single sample's script and a batch's running total.
        /// </summary>
        private long maximumScriptSize;

        /// <summary>
        /// Makes Dispose idempotent: the proxy is closed at most once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// executionService and statusService are accepted but not stored. The constructor does not
        /// connect on its own; the scheduler proxy is set up only when a later connection state
        /// change reports the Disconnected to Connected transition.
        /// </summary>
        internal RemoteSchedulerService(IMachineRemoteService palPlusRemoteService, IMachineDataService dataService,
            IMachineControlService controlService, IMachineExecutionService executionService,
            IMachineStatusService statusService)
        {
            // Checked in this order, so with several nulls the exception names dataService first.
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }
            if (controlService == null)
            {
                throw new ArgumentNullException("controlService");
            }
            if (palPlusRemoteService == null)
            {
                throw new ArgumentNullException("palPlusRemoteService");
            }
            this.transportFactory = palPlusRemoteService.TransportFactory;
            this.palPlusRemoteService = palPlusRemoteService;
            this.controlService = controlService;
            this.dataService = dataService;
            // The binding is created once and reused for every proxy opened later. It must be
            // assigned before the event subscription below, because the handler's path reaches
            // OpenProxy, which uses it.
            this.binding = this.transportFactory.CreateBinding();
            // From here on, connection transitions of the machine service drive this service's own
            // connection setup and the clearing of its connected flag.
            this.palPlusRemoteService.ConnectionStateChanged += HandleConnectionStateChanged;
            SyntaxAnalyzer.LoadGrammarAtStartup();
        }

        /// <summary>
        /// Plain accessor around soapClient. It returns whatever proxy was opened last, even after
        /// a disconnect has cleared the connected flag.
        /// </summary>
        private PalPlusSchedulerWebserviceSoapClient ClientProxy
        {
            get { return soapClient; }
            set { soapClient = value; }
        }

        private void HandleConnectionStateChanged(object sender, ConnectionStateEventArgs e)
        {
            // Connection is set up only on the Disconnected to Connected transition; a return to
            // Disconnected marks this service disconnected so the next connect registers again.
            if (e.State == ConnectionState.Connected && e.PreviousState == ConnectionState.Disconnected)
            {
                // The machine service's current endpoint supplies the host and port;
                // ConnectSchedulerService builds the scheduler address from them.
                this.ConnectSchedulerService(this.palPlusRemoteService.ConnectedEndpoint);
            }
            else if (e.State == ConnectionState.Disconnected)
            {
                // Only the flag is cleared. The old proxy is neither closed nor nulled here; the
                // next successful connect replaces it.
                this.connected = false;
            }
        }

        /// <summary>
        /// Set true only after the proxy is open, the script size is read and every consumer is
        /// registered. If any of those steps throws, it stays false and the next Disconnected to
        /// Connected transition runs the whole setup again.
        /// </summary>
        private bool connected;
        private readonly Binding binding;

        /// <summary>
        /// Gets a value indicating whether the service has an actual connection to the remote service.
        /// </summary>
        /// <value>
        /// <c>true</c> if the service has a connection to the remote service; otherwise, <c>false</c>.
        /// </value>
        public override bool IsConnected
        {
            // Both must hold. The machine link alone is not enough, because during setup, or after
            // setup failed, the scheduler proxy may not be ready.
            get { return this.palPlusRemoteService.IsConnected && this.connected; }
        }

        /// <summary>
        /// Does nothing when already connected. Each new connection repeats the whole sequence,
        /// including the consumer registrations. The step order matters: the size limit must be
        /// known before any batch check, and the flag is raised last.
        /// </summary>
        private void ConnectSchedulerService(Uri endPoint)
        {
            if(!IsConnected)
            {
                // The service name is combined with the machine endpoint's host and port through
                // the transport factory, so the scheduler service is reached on the same host and
                // port.
                var connectedEndpointUri = this.palPlusRemoteService.TransportFactory.GetEndpointUri(endPoint.Host, endPoint.Port, "PalPlusSchedulerWebservice");
                this.OpenProxy(connectedEndpointUri);
                // This is the first remote call on the new proxy. If it fails, the consumers below
                // are not registered and connected stays false.
                maximumScriptSize = ClientProxy.GetMaximumScriptSize();
                // Each string is the name of a pushed event; the matching Consume method receives
                // the message and its argument object and converts the payload.
                this.palPlusRemoteService.RegisterEventConsumer("StoppedAtNextActivity",
                    ConsumeStoppedAtNextActivityEvent);
                this.palPlusRemoteService.RegisterEventConsumer("SampleStateChanged", ConsumeSampleStateChangedEvent);
                this.palPlusRemoteService.RegisterEventConsumer("ScheduleUpdated", ConsumeScheduleUpdatedEvent);
                this.palPlusRemoteService.RegisterEventConsumer("ScheduleExecutionEvent", ConsumeScheduleExecutionEvent);
                this.palPlusRemoteService.RegisterEventConsumer("SequenceAborted", ConsumeSequenceAbortedEvent);
                this.palPlusRemoteService.RegisterEventConsumer("SequenceStarted", ConsumeSequenceStartedEvent);
                this.palPlusRemoteService.RegisterEventConsumer("SequenceFinished", ConsumeSequenceFinishedEvent);
                this.palPlusRemoteService.RegisterEventConsumer("InjectedSignalSet", ConsumeSignalInjectedEvent);
                this.connected = true;
            }
        }

        /// <summary>
        /// Returns the scheduler address, not the machine address; it keeps its last value after a
        /// disconnect.
        /// </summary>
        public override Uri ConnectedEndpoint
        {
            get { return this.connectedEndpoint; }
        }

        /// <summary>
        /// Opens a fresh client on the shared binding each time; any earlier proxy is left as it
        /// was and simply dropped from the field.
        /// </summary>
        protected internal override void OpenProxy(Uri endpoint)
        {
            this.ClientProxy = new PalPlusSchedulerWebserviceSoapClient(
                    this.binding,
                    new EndpointAddress(endpoint));
            this.connectedEndpoint = endpoint;
        }

        /// <summary>
        /// Closes the current proxy if there is one. A proxy that is already aborted or faulted is
        /// ignored, but any other exception from Close reaches the caller. The field is not cleared
        /// afterwards.
        /// </summary>
        protected internal override void CloseProxy()
        {
            PalPlusSchedulerWebserviceSoapClient proxy = this.ClientProxy;
            try
            {
                if (proxy != null)
                {
                    proxy.Close();
                }
            }
            catch (CommunicationObjectAbortedException)
            {
                // Already aborted - there's nothing to do
            }
            catch (CommunicationObjectFaultedException)
            {
                // Already faulted - there's nothing to do
            }
        }

        /// <summary>
        /// Raised from ConsumeSampleStateChangedEvent for every pushed state change whose payload
        /// has the expected type.
        /// </summary>
        public event EventHandler<SampleStateChangedEventArgs> SampleStateChanged;

        /// <summary>
        /// Raised with EventArgs.Empty; whatever payload the pushed SequenceAborted message carries
        /// is ignored.
        /// </summary>
        public event EventHandler SequenceAborted;
        public event EventHandler<SequenceEventArgs> SequenceStarted;
        public event EventHandler<SequenceEventArgs> SequenceFinished;
        /// <summary>
        /// Raised only for payloads of the injected-signal type; any other payload is logged and
        /// dropped.
        /// </summary>
        public event EventHandler<InjectedSignalEventArgs> InjectedSignalEvent;

        /// <summary>
        /// Accepts any description and never throws, so callers that rely on it to block a running
        /// batch get no check on this remote path.
        /// </summary>
        public void CheckNoBatchIsRunning(string description)
        {
            //nop
        }


        /// <summary>
        /// Always false here; batch state is not tracked on this side.
        /// </summary>
        public bool IsBatchRunning
        {
            get { return false; }
        }

        /// <summary>
        /// Raised only when a pushed StoppedAtNextActivity payload has the expected type and a
        /// non-null next activity.
        /// </summary>
        public event EventHandler<StoppedAtNextActivityEventArgs> StoppedAtNextActivity;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void TriggerScheduleForecastCalculation(SchedulerForecastType schedulerForecastType,
            long fittingResolutionInTicks)
        {
            // Every forecast type other than OnlyForecast maps to All.
            WebserviceForecastType forecastType = schedulerForecastType == SchedulerForecastType.OnlyForecast
                ? WebserviceForecastType.OnlyForecast
                : WebserviceForecastType.All;
            // The fitting resolution is passed through unchanged, in ticks.
            this.Call(() => ClientProxy.TriggerScheduleForecastCalculation(forecastType, fittingResolutionInTicks));
        }

        public event EventHandler ScheduleUpdated;
        /// <summary>
        /// Raised only when at least one handler is attached and the pushed event type parses; see
        /// ConsumeScheduleExecutionEvent.
        /// </summary>
        public event EventHandler<ScheduleEventArgs> ScheduleExecutionEvent;
        
        /// <summary>
        /// MethodImplOptions.Synchronized locks on this instance, so the operations marked with it
        /// run one at a time. The client-id overloads call their id-less twins while already
        /// holding that lock, which is fine because the monitor is reentrant.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IEnumerable<string> GetConnectedCds()
        {
            this.CheckConnected();
            return Call(() => ClientProxy.GetConnectedCds());
        }

        /// <summary>
        /// Formats the control service's Guid with Guid.ToString(), which gives the lowercase,
        /// hyphenated form; CheckClientIdAndThrowExceptionOtherwise compares callers' ids against
        /// exactly this text.
        /// </summary>
        public string ClientId
        { 
            get { return controlService.ClientId.ToString(); }
        }

        /// <summary>
        /// Sends the stored client id, never one supplied by a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Lock(string cdsDescription)
        {
            CheckConnected();
            var guid = GetClientId();
            return Call(() => ClientProxy.Lock(guid.ToString(), cdsDescription));
        }

        /// <summary>
        /// After the id check it wraps the id-less Lock in Call, so that Lock's own Call runs
        /// nested inside this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Lock(string clientId, string cdsDescription)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return Call(() => Lock(cdsDescription));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Unlock()
        {
            CheckConnected();
            var guid = GetClientId();
            Call(() => ClientProxy.Unlock(guid.ToString()));
        }

        /// <summary>
        /// Read from the control service on every call, so a changed id takes effect on the next
        /// operation without reconnecting.
        /// </summary>
        private Guid GetClientId()
        {
            return controlService.ClientId;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Unlock(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            Call(Unlock);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool CanLock()
        {
            CheckConnected();
            var guid = GetClientId();
            return Call(() => ClientProxy.CanLock(guid.ToString()));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool CanLock(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return Call(() => CanLock());
        }

        /// <summary>
        /// Copies each setting into the web service type; the access mode and error reaction are
        /// sent as enum names via ToString. Setting the two Specified flags to true makes the
        /// serializer include those optional fields. The returned object is built from the server's
        /// reply, not from newSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISchedulerSettings WriteSchedulerSettings(ISchedulerSettings newSettings)
        {
            CheckConnected();
            var guid = GetClientId();

            var newSettingsType = new SchedulerSettingsType
            {
                bufferTime = newSettings.BufferTime,
                accessMode = newSettings.AccessMode.ToString(),
                resetRobotWhenGoingIdle = newSettings.ResetRobotWhenGoingIdle,
                automaticResetOnAbort = newSettings.AutomaticResetOnAbort,
                automaticResetOnError = newSettings.AutomaticResetOnError,
                errorReactionMode = newSettings.ErrorReactionMode.ToString(),
                scriptSyntaxVersion = newSettings.ScriptSyntaxVersion,
                maximumScriptSize = newSettings.MaximumScriptSize,
                enableDebugInExecutionLog = newSettings.EnableDebugInExecutionLog,
                enableDebugInExecutionLogSpecified = true,
                disableTerminalStopDuringRun = newSettings.DisableTerminalStopDuringRun,
                disableTerminalStopDuringRunSpecified = true,
            };

            var result = Call
                (() =>
                 this.ClientProxy.WriteSchedulerSettings(guid.ToString(), newSettingsType));

            // Goes through GetSchedulerSettingsData, so the returned settings also carry that
            // method's fixed queue and recalculation values.
            return GetSchedulerSettingsData(result);
        }
        
        /// <summary>
        /// Returns the server's configuration text unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetSystemConfigurationInformation()
        {
            this.CheckConnected();
            return Call(() => this.ClientProxy.GetSystemConfigurationInformation());
        }

        /// <summary>
        /// The id check runs first; SetAccessMode(newMode) then does its own connection check
        /// inside Call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetAccessMode(string clientId, SchedulerAccessMode newMode)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            Call(() => SetAccessMode(newMode));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetAccessMode(SchedulerAccessMode newMode)
        {
            CheckConnected();
            var guid = GetClientId();
            // Every mode other than Exclusive is sent as Shared.
            var webserviceMode = newMode == SchedulerAccessMode.Exclusive
                ? WebserviceAccessMode.Exclusive
                : WebserviceAccessMode.Shared;
            this.Call
                (() => this.ClientProxy.SetAccessMode(guid.ToString(), webserviceMode));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public SchedulerAccessMode GetAccessMode()
        {
            this.CheckConnected();

            // Any reply other than Exclusive is reported as Shared.
            return Call(() => this.ClientProxy.GetAccessMode()) == WebserviceAccessMode.Exclusive
                ? SchedulerAccessMode.Exclusive
                : SchedulerAccessMode.Shared;
        }

        /// <summary>
        /// After the id check this is the same as the id-less overload, which asks the server about
        /// the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool CanExecuteSample(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return CanExecuteSample();
        }

        /// <summary>
        /// Queries the server for the stored client id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool CanExecuteSample()
        {
            var guid = GetClientId();
            return Call(() => this.ClientProxy.CanExecuteSample(guid.ToString()));
        }

        /// <summary>
        /// Not marked Synchronized, so it can run alongside the locked operations. It repeats the
        /// client id check inline but tests the sample first, so a null sample is reported even
        /// when the id is wrong; an empty id gives ArgumentNullException just like a null one.
        /// </summary>
        public void CreateAndExecuteSample(string clientId, ISampleDescription sample)
        {
            if (sample == null)
            {
                throw new ArgumentNullException("sample");
            }
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }
            if (clientId != this.GetClientId().ToString())
            {
                throw new PalOperationFailedException("Passed clientId != stored clientId");
            }
            CheckConnected();
            // The whole sample is turned into a single script object; no script size check is made
            // on this path.
            var sampleScriptData = XmlObjectFactory.CreateScript(sample, true, false);
            Call
                (() => this.ClientProxy.ExecuteSample(controlService.ClientId.ToString(), sampleScriptData));
        }

        /// <summary>
        /// Validates the id, then sends under the stored id through the overload without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ExecuteSamples(string clientId, IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            ExecuteSamples(samples, useOverlappableScheduler);
        }

        /// <summary>
        /// Both null and empty give ArgumentNullException. The comparison is ordinal and
        /// case-sensitive against Guid.ToString(), so the same Guid in uppercase or inside braces,
        /// for example "{...}", is rejected with PalOperationFailedException.
        /// </summary>
        private void CheckClientIdAndThrowExceptionOtherwise(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }
            if (clientId != this.GetClientId().ToString())
            {
                throw new PalOperationFailedException("Passed clientId != stored clientId");
            }
        }

        /// <summary>
        /// The null check comes before any connection check, and the stored client id is used as
        /// the cds id sent to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ExecuteSamples(IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler)
        {
            if (samples == null)
            {
                throw new ArgumentNullException("samples");
            }

            var guid = GetClientId();
            ExecuteSamplesInternal(guid.ToString(), samples, useOverlappableScheduler);
        }

        /// <summary>
        /// After the check, the caller's clientId, which now equals the stored one, is used as the
        /// cds id for the batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public uint ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples, bool executeWithSchedule)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return ExecuteSampleBatchInternal(clientId, samples, executeWithSchedule);
        }

        /// <summary>
        /// Without the schedule flag the batch goes through SendSampleBatchToRobot's two-argument
        /// overload, which calls ExecuteSampleBatch2 and applies the payload optimisation feature
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public uint  ExecuteSampleBatch(string clientId, IEnumerable<ISampleDescription> samples)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return ExecuteSampleBatchInternal(clientId, samples);
        }

        /// <summary>
        /// Runs without the instance lock, unlike the batch methods around it; the id check and the
        /// send are not serialised with them.
        /// </summary>
        public void AddSampleToRunningBatch(string clientId, ISampleDescription sample, uint batchId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            AddSampleToRunningBatchInternal(clientId, sample, batchId);
        }

        /// <summary>
        /// A sample's size is the length of its script source's hashable data; the messages divide
        /// by 1000 and call the result kLines. A single sample larger than the limit throws here.
        /// Otherwise the new running total is returned, and it is accepted only while it stays
        /// strictly below the limit. With a limit of 100000, current 60000 and a sample of 40000,
        /// the total is 100000 and is refused; a lone sample of exactly 100000 passes the first
        /// test but fails this one.
        /// </summary>
        private bool IsNextPacketScriptSizeOk(ISampleDescription sample, long currentPacketScriptSize, out long nextPacketScriptSize)
        {
            var sizeOfCurrentSample = sample.ScriptSource.GetHashableData().Length;
            if (sizeOfCurrentSample > maximumScriptSize)
            {
                throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture,
                    "Size of Sample {0} ({1} kLines) size exceeds scheduler's script size limit of {2} kLines",
                    sample.JobId, sizeOfCurrentSample/1000, maximumScriptSize/1000));
            }

            nextPacketScriptSize = currentPacketScriptSize + sizeOfCurrentSample;

            return nextPacketScriptSize < maximumScriptSize;
        }

        /// <summary>
        /// An iterator: nothing runs until it is enumerated, and every enumeration starts again
        /// with a zero total and an empty hash cache. It yields one description per sample,
        /// carrying the payload flag, and throws as soon as the running total reaches the limit, so
        /// earlier items may already have been consumed when it throws.
        /// </summary>
        private IEnumerable<DescriptionWithPayload> CheckSampleBatchSizeAndThrow(IEnumerable<ISampleDescription> samples)
        {
            long currentPacketScriptSize = 0;
            var cachedHashes = new List<string>();
            // Enumerates the samples in caller order, so the payload flag lands on the first
            // occurrence of each method hash in that order.
            foreach (var sample in samples)
            {
                long nextPacketScriptSize;
                if (!IsNextPacketScriptSizeOk(sample, currentPacketScriptSize, out nextPacketScriptSize))
                {
                    throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture,
                    "Size of {0} Samples ({1} kLines) size exceeds scheduler's script size limit of {2} kLines",
                    samples.Count() + 1, nextPacketScriptSize /1000, maximumScriptSize/1000));
                }

                currentPacketScriptSize = nextPacketScriptSize;
                yield return CreateDescriptionWithPayload(sample, cachedHashes);
            }
        }

        /// <summary>
        /// The ToList forces the lazy size check over every sample so that an oversized batch
        /// throws before anything is sent. The descriptions it yields are discarded, and the plain
        /// sample list is sent instead.
        /// </summary>
        private void ExecuteSamplesInternal(string cdsId, IEnumerable<ISampleDescription> samples, bool useOverlappableScheduler)
        {
            this.CheckConnected();
            // Copied to a list so the size check and the send work on the same materialised
            // samples, and so the Clear in SendSamplesToRobot empties this copy, not the caller's
            // collection.
            var listOfSamples = samples.ToList();
            CheckSampleBatchSizeAndThrow(listOfSamples).ToList();

            SendSamplesToRobot(cdsId, listOfSamples, useOverlappableScheduler);
        }

        /// <summary>
        /// descsWithPayload stays lazy here. The size check and the payload flagging run when
        /// SendSampleBatchToRobot enumerates it, first through Any() and then again in the script
        /// factory, with each pass restarting the count.
        /// </summary>
        private uint ExecuteSampleBatchInternal(string cdsId, IEnumerable<ISampleDescription> samples, bool executeWithSchedule)
        {
            this.CheckConnected();
            var listOfSamples = samples.ToList();

            var descsWithPayload = CheckSampleBatchSizeAndThrow(listOfSamples);
            return SendSampleBatchToRobot(cdsId, descsWithPayload, executeWithSchedule);
        }

        /// <summary>
        /// Same as above but without the schedule flag; the lazy sequence is passed on to the
        /// overload that calls ExecuteSampleBatch2.
        /// </summary>
        private uint ExecuteSampleBatchInternal(string cdsId, IEnumerable<ISampleDescription> samples)
        {
            this.CheckConnected();
            var listOfSamples = samples.ToList();

            var descsWithPayload = CheckSampleBatchSizeAndThrow(listOfSamples);
            return SendSampleBatchToRobot(cdsId, descsWithPayload);
   
        }

        /// <summary>
        /// Adding to a running batch skips the size check; only the connection check and the send
        /// remain.
        /// </summary>
        private void AddSampleToRunningBatchInternal(string clientId, ISampleDescription sample, uint batchId)
        {
            this.CheckConnected();
            SendSampleToBeAddedToRobot(clientId, sample, batchId);
        }

        /// <summary>
        /// Flags the payload only for the first sample with a given MethodHash; later samples with
        /// the same hash are flagged false. For hashes A, B, A the flags are true, true, false. The
        /// cache is a list, so each lookup scans every hash seen so far, and a null hash is treated
        /// like any other value.
        /// </summary>
        private DescriptionWithPayload CreateDescriptionWithPayload(ISampleDescription sample, List<string> cachedHashes)
        {
            
            if (!cachedHashes.Contains(sample.MethodHash))
            {
                cachedHashes.Add(sample.MethodHash);
                return new DescriptionWithPayload(sample, true);
            }

            return new DescriptionWithPayload(sample, false);
        }
        
        /// <summary>
        /// Validates the id, then delegates to the overload that sends under the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ExecuteSampleForTesting(string clientId, ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            ExecuteSampleForTesting(sample, executeStepwise, suppressAnyCleanupAndReset);
        }

        /// <summary>
        /// The null check on sample comes before the connection check. No script size check is made
        /// on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ExecuteSampleForTesting(ISampleDescription sample, bool executeStepwise, bool suppressAnyCleanupAndReset)
        {
            if (sample == null)
            {
                throw new ArgumentNullException("sample");
            }
            this.CheckConnected();
            var guid = GetClientId();
            var scriptType = XmlObjectFactory.CreateScript(sample, true, false);
            Call
                (() =>
                 this.ClientProxy.ExecuteSamplesForTesting(guid.ToString(),
                                                             scriptType,
                                                             executeStepwise,
                                                             suppressAnyCleanupAndReset));
        }

        /// <summary>
        /// Returns without a call for an empty collection. After a successful send it clears the
        /// collection it was given; if Call throws, the collection is left intact.
        /// </summary>
        private void SendSamplesToRobot(string cdsId, ICollection<ISampleDescription> samplesForExecution, bool useOverlappableScheduler)
        {
            this.CheckConnected();
            if (samplesForExecution.Count == 0)
            {
                return;
            }
            var scriptEntries = XmlObjectFactory.CreateScriptArray(samplesForExecution);

            Call(() => this.ClientProxy.ExecuteSamples(cdsId, scriptEntries, useOverlappableScheduler));
            samplesForExecution.Clear();
        }


        /// <summary>
        /// Returns 0 without contacting the server when there is nothing to send, so a 0 result can
        /// also mean an empty batch. The factory's flag is always false here, while the other
        /// overload passes the payload optimisation feature state.
        /// </summary>
        private uint SendSampleBatchToRobot(string cdsId, IEnumerable<DescriptionWithPayload> samples, bool executeWithSchedule)
        {
            this.CheckConnected();
            
            if (!samples.Any())
            {
                return 0;
            }
            var scriptEntries = XmlObjectFactory.CreateScriptArray(samples, false);
            
            return this.Call(() => this.ClientProxy.ExecuteSampleBatch(cdsId, scriptEntries, executeWithSchedule));
        }

        /// <summary>
        /// Whether the payload optimisation is applied depends on the feature being active on the
        /// connected server at the moment of the call.
        /// </summary>
        private uint SendSampleBatchToRobot(string cdsId, IEnumerable<DescriptionWithPayload> samples)
        {
            this.CheckConnected();
            
            if (!samples.Any())
            {
                return 0;
            }

            var scriptEntries = XmlObjectFactory.CreateScriptArray(samples, palPlusRemoteService.Features.IsActive(ProtocolFeatures.V41PayloadOptimization));
            
            return Call(() => ClientProxy.ExecuteSampleBatch2(cdsId, scriptEntries));
        }

        /// <summary>
        /// A null sample is silently ignored. Otherwise it is wrapped in a one-element list and
        /// only the first script entry is sent.
        /// </summary>
        private void SendSampleToBeAddedToRobot(string clientId, ISampleDescription sample, uint batchId)
        {
            this.CheckConnected();
           
            if (sample != null)
            {
                var scriptEntries = XmlObjectFactory.CreateScriptArray(new List<ISampleDescription> {sample});
                this.Call(() => ClientProxy.AddSampleToRunningBatch(clientId, scriptEntries[0], batchId));
            }
        }

        /// <summary>
        /// Validates the id, then reads the log under the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IExecutionLogData GetExecutionLogAsDto(string clientId, string sampleId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return GetExecutionLogAsDto(sampleId);
        }

        /// <summary>
        /// Empty or null sample ids throw ArgumentException before any connection check.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IExecutionLogData GetExecutionLogAsDto(string sampleId)
        {
            if (string.IsNullOrEmpty(sampleId))
            {
                throw new ArgumentException("is null or empty", "sampleId");
            }
            CheckConnected();

            var guid = GetClientId();

            // The stream is disposed once parsing returns, so the DTO must be fully read inside
            // this block.
            using (var stream = GetExecutionLog(guid.ToString(), sampleId))
            {
                // XmlResolver = null stops the reader from resolving external DTDs or entities
                // that the downloaded log might reference.
                return ExecutionLogData.ReadFromXmlDocument(new XmlTextReader(stream) { XmlResolver = null });
            }
        }

        /// <summary>
        /// Wraps the returned bytes in a MemoryStream that the caller owns and must dispose; if the
        /// reply is null, the MemoryStream constructor throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Stream GetExecutionLog(string cdsId, string sampleId)
        {
            return new MemoryStream(Call(()=> ClientProxy.GetExecutionLog(cdsId, sampleId)));
        }

        /// <summary>
        /// Validates the id, then stops the stored client's samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void StopMySamples(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            StopMySamples();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void StopMySamples()
        {
            this.CheckConnected();
            var guid = GetClientId();
            this.Call(() => this.ClientProxy.StopMySamples(guid.ToString()));
        }

        /// <summary>
        /// Validates the id, then aborts the stored client's samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AbortMySamples(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            AbortMySamples();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AbortMySamples()
        {
            this.CheckConnected();
            var guid = GetClientId();
            this.Call(() => this.ClientProxy.AbortMySamples(guid.ToString()));
        }

        /// <summary>
        /// Takes a role name rather than a client id and passes it unchecked to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AbortTheirSamples(string roleName)
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.AbortTheirSamples(roleName));
        }

        /// <summary>
        /// Takes no client id; the request is not scoped to this client.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AbortAllSamples()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.AbortAllSamples());
        }

        /// <summary>
        /// Validates the id, then queries under the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool IsCdsReady(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return IsCdsReady();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool IsCdsReady()
        {
            CheckConnected();
            var guid = GetClientId();
            return Call(() => ClientProxy.IsCdsReady(guid.ToString()));
        }

        /// <summary>
        /// Validates the id, then sets the ready state for the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetCdsReady(string clientId, bool state)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            SetCdsReady(state);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetCdsReady(bool state)
        {
            CheckConnected();
            var guid = GetClientId();
            Call(() => ClientProxy.SetCdsReady(guid.ToString(), state));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DisableStepwiseExecution()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.DisableStepwiseExecution());
        }

        /// <summary>
        /// The client id is passed to the server as given, without the local id check the other
        /// overloads apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool RequestPause(string clientId)
        {
            this.CheckConnected();
            return this.Call(() => this.ClientProxy.RequestPause(clientId));
        }

        /// <summary>
        /// As with RequestPause, the caller's id goes to the server unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Resume(string clientId)
        {
            this.CheckConnected();
            return this.Call(() => this.ClientProxy.Resume(clientId));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void StepToNextActivity()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.StepToNextActivity());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DeleteSchedule()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.DeleteSchedule());
        }

        /// <summary>
        /// The overload without a fitting resolution sends through the older CalculateSchedule
        /// operation; the one with it uses CalculateSchedule2.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> samples)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            CalculateSchedule(samples);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void CalculateSchedule(string clientId, IEnumerable<ISampleDescription> samples, long fittingResolutionInTicks)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            CalculateSchedule(samples, fittingResolutionInTicks);
        }

        /// <summary>
        /// Builds payload-flagged descriptions in sample order, with duplicate method hashes
        /// unflagged, and sends them through CalculateSchedule2 with the payload optimisation
        /// feature state. No script size check is made on this path.
        /// </summary>
        private void CalculateSchedule(IEnumerable<ISampleDescription> samples, long fittingResolutionInTicks)
        {
            CheckConnected();
            var guid = GetClientId();
            IList<ISampleDescription> sampleList = new List<ISampleDescription>();
            IList<DescriptionWithPayload> descriptions = new List<DescriptionWithPayload>();
            var cachedHashes = new List<string>();
            foreach (var sampleDesc in samples)
            {   
                descriptions.Add(CreateDescriptionWithPayload(sampleDesc, cachedHashes));
                sampleList.Add(sampleDesc);
            }

            var scripts = XmlObjectFactory.CreateScriptArray(descriptions, palPlusRemoteService.Features.IsActive(ProtocolFeatures.V41PayloadOptimization));

            Call(() => ClientProxy.CalculateSchedule2(guid.ToString(), scripts, fittingResolutionInTicks));
        }

        /// <summary>
        /// Runs the hash cache per sample but sends the plain sample list through the older
        /// operation, so no payload flags reach the server on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void CalculateSchedule(IEnumerable<ISampleDescription> samples)
        {
            CheckConnected();
            var guid = GetClientId();
            IList<ISampleDescription> sampleList = new List<ISampleDescription>();
            var cachedHashes = new List<string>();
            foreach (var sampleDesc in samples)
            {
                CreateDescriptionWithPayload(sampleDesc, cachedHashes);
                sampleList.Add(sampleDesc);
            }

            var scripts = XmlObjectFactory.CreateScriptArray(sampleList);
            Call(() => ClientProxy.CalculateSchedule(guid.ToString(), scripts));
        }

        /// <summary>
        /// A null id list is sent as a null array. Because the reply goes through ReadTiming, the
        /// result can be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ITimingInformation ReadSchedule(IList<string> sampleIds, bool includeResources)
        {
            CheckConnected();
            var arrayOfIds = sampleIds == null ? null : sampleIds.ToArray();
            var result = this.Call(() => this.ClientProxy.ReadSchedule(arrayOfIds, includeResources));
            return ReadTiming(result);
        }

        /// <summary>
        /// A null reply gives null, not an empty array. Each Guid text is parsed with new Guid,
        /// which throws FormatException on malformed input, and the integer codes are cast to the
        /// enums without range checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ImmutableSampleData[] GetCurrentBatchImmutableData()
        {
            var allSampleData = new List<ImmutableSampleData>();
            var sampleData = this.Call(() => this.ClientProxy.GetCurrentBatchImmutableData());
            if (sampleData == null)
            {
                return null;
            }
            foreach (var data in sampleData)
            {
                var allActionData = new List<ImmutableActionBlockData>();
                foreach (var actionData in data.actionBlocks)
                {
                    var curActionBlock =
                        new ImmutableActionBlockData(new Guid(actionData.id),
                            (ActionBlockType) actionData.type,
                            (RobotHead) actionData.executingHead);
                    allActionData.Add(curActionBlock);
                }
                var curSampleData = new ImmutableSampleData(data.sampleId,
                    (SampleExecutionMode) data.mode,
                    allActionData,
                    new Guid(data.chromatographId));
                allSampleData.Add(curSampleData);
            }

            return allSampleData.ToArray();
        }

        /// <summary>
        /// Reads the whole schedule with no id filter and maps it the same way as ReadSchedule.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ITimingInformation ReadEntireSchedule()
        {
            var result = this.Call(() => this.ClientProxy.ReadEntireSchedule());
            return ReadTiming(result);
        }

        /// <summary>
        /// Returns null when the reply, its sample timings or their sample list is missing.
        /// Otherwise it builds resources, then action blocks, then sample timings that point to
        /// those blocks. Resource and action types are parsed by name, so an unknown name throws
        /// ArgumentException from Enum.Parse.
        /// </summary>
        private ITimingInformation ReadTiming(TimingInformationDataType timing)
        {
            if (timing == null || timing.SampleTimings == null || timing.SampleTimings.SampleTimingInformation == null)
            {
                return null;
            }

            // Legacy servers send names from LegacyResourceType; the parsed value is then cast to
            // ResourceType by number.
            var resourceType = IsLegacyRobot ? typeof (LegacyResourceType) : typeof (ResourceType);

            var resources = new List<IResourceDescription>();
            if (timing.AllocatedResources != null)
            {
                foreach (var resource in timing.AllocatedResources)
                {
                    resources.Add(new ResourceDescription(resource.id,
                                                          (ResourceType) Enum.Parse(resourceType, resource.type),
                                                          resource.positionCount));
                }
            }

            var actionBlocks = new List<IActionBlockTimingInformation>();
            foreach (var actionTiming in timing.SampleTimings.ActionBlocks)
            {
                actionBlocks.Add(new ActionBlockTimingInformation(actionTiming.id,
                                                                  (ActionBlockType) Enum.Parse(typeof (ActionBlockType), actionTiming.type),
                                                                  (ResourceType) Enum.Parse(resourceType, actionTiming.assignedResourceType),
                                                                  new[] { actionTiming.assignedResourceName },
                                                                  actionTiming.startTime,
                                                                  actionTiming.duration,
                                                                  (ActionBlockState) actionTiming.state));
            }

            var sampleTimings = new List<ISampleTimingInformation>();
            foreach (var sampleTiming in timing.SampleTimings.SampleTimingInformation)
            {
                var references = new List<IActionBlockTimingInformation>();
                // Each reference is looked up by Id with a linear search; a reference to a block
                // not in the reply is dropped without error.
                foreach (var actionBlockRef in sampleTiming.ActionBlockRefs)
                {
                    var referenced = actionBlocks.Find(x => x.Id == actionBlockRef.referenceId);
                    if (referenced != null)
                    {
                        references.Add(new ActionBlockTimingInformationReference(actionBlockRef.id, referenced));
                    }
                }

                sampleTimings.Add(new SampleTimingInformation(sampleTiming.sampleId, sampleTiming.startTime, references));
            }

            return new TimingInformation(resources, sampleTimings, actionBlocks);
        }

        /// <summary>
        /// Sends null as the client id; GetSequenceStatus() instead sends an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISampleExecutionStatus GetSampleExecutionStatus()
        {
            return this.GetSampleExecutionStatus(null);
        }

        /// <summary>
        /// The client id is passed without the local check. A null reply gives null, a missing
        /// jitter list becomes an empty one, and sample state names that SampleState does not
        /// define make Enum.Parse throw; the pushed state event maps such names to NotAssigned
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISampleExecutionStatus GetSampleExecutionStatus(string clientId)
        {
            var result = this.Call(() => this.ClientProxy.GetSampleExecutionStatus(clientId));

            if (result == null)
            {
                return null;
            }

            var output = new SampleExecutionStatus
                {
                    IsRunning = result.isRunning,
                    ExecutionStartTime = result.executionStartTime,
                };

            var jitteringActionblocks = new List<int>();
            if (result.JitteringActionBlocks != null)
            {
                jitteringActionblocks.AddRange(result.JitteringActionBlocks);
            }
            output.JitteringActionBlocks = jitteringActionblocks;

            var sampleStates = new List<ISampleStateInfo>();
            if (result.SampleStates != null)
            {
                foreach (var sampleState in result.SampleStates)
                {
                    var curState = new SampleStateInfo
                    {
                        ClientId = sampleState.clientId,
                        SampleId = sampleState.sampleId,
                        State = (SampleState) Enum.Parse(typeof (SampleState), sampleState.state),
                    };

                    sampleStates.Add(curState);
                }
            }
            output.SampleStates = sampleStates;

            return output;
        }

        /// <summary>
        /// Sends string.Empty as the client id. Neither overload takes the instance lock.
        /// </summary>
        public ISequenceStatus GetSequenceStatus()
        {
            return GetSequenceStatus(string.Empty);
        }

        /// <summary>
        /// Builds both current and next sample info from the reply. Their states are parsed by
        /// name, so unknown names throw ArgumentException.
        /// </summary>
        public ISequenceStatus GetSequenceStatus(string clientId)
        {
            var result = this.Call(() => this.ClientProxy.GetSequenceStatus(clientId));

            if (result == null)
            {
                return null;
            }

            var output = new SequenceStatus
            {
                StartTime = result.startTime,
                EndTime = result.endTime,
                CurrentSample = new SampleStateInfo
                {
                    ClientId = result.CurrentSample.clientId,
                    SampleId = result.CurrentSample.sampleId,
                    State = (SampleState) Enum.Parse(typeof (SampleState), result.CurrentSample.state),
                    StartTime = result.CurrentSample.startTime,
                    EndTime = result.CurrentSample.endTime,
                },
                NextSample = new SampleStateInfo
                {
                    ClientId = result.NextSample.clientId,
                    SampleId = result.NextSample.sampleId,
                    State = (SampleState) Enum.Parse(typeof (SampleState), result.NextSample.state),
                    StartTime = result.NextSample.startTime,
                    EndTime = result.NextSample.endTime,
                },
            };
            return output;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DisableExecutor()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.DisableExecutor());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void EnableExecutor()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.EnableExecutor());
        }

        /// <summary>
        /// Counts across all clients; the overloads below count only the stored client's queued
        /// samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetTotalNumberOfQueuedSamples()
        {
            this.CheckConnected();
            return this.Call(() => this.ClientProxy.GetTotalNumberOfQueuedSamples());
        }

        /// <summary>
        /// Validates the id, then counts for the stored id.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetNumberOfQueuedSamples(string clientId)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return GetNumberOfQueuedSamples();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetNumberOfQueuedSamples()
        {
            this.CheckConnected();
            var guid = GetClientId();
            return this.Call(() => ClientProxy.GetNumberOfQueuedSamples(guid.ToString()));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetTotalNumberOfRunningSamples()
        {
            this.CheckConnected();
            return this.Call(() => this.ClientProxy.GetTotalNumberOfRunningSamples());
        }

        /// <summary>
        /// Both arguments are checked for null before the connection check. When the reply or its
        /// action block list is missing, the result is an empty timing with an empty sample id and
        /// start time 0, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISampleTimingInformation ReadTimingInformationData(string methodName, string methodHash)
        {
            if (methodName == null)
            {
                throw new ArgumentNullException("methodName");
            }

            if (methodHash == null)
            {
                throw new ArgumentNullException("methodHash");
            }

            CheckConnected();
            var result = this.Call(() => this.ClientProxy.ReadTimingInformationData(methodName, methodHash));

            var curActionTimings = new List<IActionBlockTimingInformation>();
            var sampleJobId = string.Empty;
            var startTime = 0;
            if (result != null && result.ActionBlocks != null)
            {
                // The legacy decision is read once before the loop, so all blocks in one reply are
                // parsed against the same enum.
                var legacyDetected = IsLegacyRobot;
                foreach (var actionTiming in result.ActionBlocks)
                {
                    curActionTimings.Add(new ActionBlockTimingInformation(actionTiming.id,
                                                                            (ActionBlockType)
                                                                            Enum.Parse(typeof (ActionBlockType),
                                                                                       actionTiming.type),
                                                                            (ResourceType)
                                                                            Enum.Parse(legacyDetected
                                                                                           ? typeof (LegacyResourceType)
                                                                                           : typeof (ResourceType),
                                                                                       actionTiming.
                                                                                           assignedResourceType),
                                                                            new[]
                                                                                {
                                                                                    actionTiming
                                                                                    .assignedResourceName,
                                                                                },
                                                                            actionTiming.startTime,
                                                                            actionTiming.duration,
                                                                            (ActionBlockState) actionTiming.state));
                }

                sampleJobId = result.sampleId;
                startTime = result.startTime;
            }
            
            return new SampleTimingInformation(sampleJobId, startTime, curActionTimings);
        }

        /// <summary>
        /// ActionBlocks is enumerated twice, once to size the array and once to fill it, so it must
        /// yield the same sequence both times. The assigned resource ids are joined with commas, so
        /// ["R1","R2"] becomes "R1,R2". The index is always sent as 0 and the type by enum name.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteTimingInformationData(string methodName,
                                                            string methodHash,
                                                            ISampleTimingInformation sampleTimingInformationData)
        {
            CheckConnected();

            var timingDataType = new MethodTimingInformationDataType
                {
                    sampleId = sampleTimingInformationData.SampleId,
                    startTime = sampleTimingInformationData.StartTime,
                };
            timingDataType.ActionBlocks =
                new ActionBlockTimingInformationDataType[
                    sampleTimingInformationData.ActionBlocks.Count()];
            var index = 0;
            foreach (var actionTiming in sampleTimingInformationData.ActionBlocks)
            {
                timingDataType.ActionBlocks[index] = new ActionBlockTimingInformationDataType
                    {
                        assignedResourceName = string.Join(",", actionTiming.AssignedResourcesIds.ToArray()),
                        assignedResourceIndex = 0,
                        duration = actionTiming.Duration,
                        id = actionTiming.Id,
                        startTime = actionTiming.StartTime,
                        type = actionTiming.Type.ToString(),
                    };
                index++;
            }

            this.Call(() => this.ClientProxy.WriteTimingInformationData(methodName, methodHash, timingDataType));
        }

        /// <summary>
        /// Deletes the timing data stored for one method name and hash pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DeleteTimingInformationData(string methodName, string methodHash)
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.DeleteTimingInformationData(methodName, methodHash));
        }

        /// <summary>
        /// Takes no client id; it covers all stored timing data.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void DeleteAllTimingInformationData()
        {
            this.CheckConnected();
            this.Call(() => this.ClientProxy.DeleteAllTimingInformationData());
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetNumberOfStoredTimingInfos()
        {
            this.CheckConnected();
            return this.Call(() => this.ClientProxy.GetNumberOfStoredTimingInfos());
        }

        /// <summary>
        /// A CommunicationException that escapes Call is rethrown as PalOperationFailedException
        /// with the original as inner exception, telling the caller to call again for a smaller
        /// delta.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public SampleExecutionInformation CurrentlyRunningSample(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentException("is null or empty", "clientId");
            }
            this.CheckConnected();

            try
            {
                var result = this.Call(() => this.ClientProxy.CurrentlyRunningSample(clientId));

                return new SampleExecutionInformation(result.clientId, result.sampleId, result.Value);
            }
            catch (CommunicationException communicationException)
            {
                throw new PalOperationFailedException("Delta loginfo is too large. Call this operation again to get a smaller delta loginfo", communicationException);
            }
        }

        /// <summary>
        /// Reads the server's settings and maps them through GetSchedulerSettingsData, which also
        /// supplies the fixed queue and recalculation values.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISchedulerSettings ReadSchedulerSettings()
        {
            this.CheckConnected();

            var result = this.Call(() => this.ClientProxy.ReadSchedulerSettings());

            return GetSchedulerSettingsData(result);
        }

        /// <summary>
        /// Validates the id, then writes under the stored id and returns the server's reply.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public ISchedulerSettings WriteSchedulerSettings(string clientId, ISchedulerSettings newSettings)
        {
            CheckClientIdAndThrowExceptionOtherwise(clientId);
            return WriteSchedulerSettings(newSettings);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The proxy is closed only when called from Dispose(). If CloseProxy throws an exception
        /// it does not swallow, disposed stays false and a later Dispose tries again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.CloseProxy();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// Payloads of another type, or without a next activity, are dropped without logging. The
        /// activity description is looked up by name in the data service and combined with the
        /// pushed activity data, and the source bounds are copied field by field.
        /// </summary>
        private void ConsumeStoppedAtNextActivityEvent(object message, object args)
        {
            var arguments = args as StoppedAtNextActivityEventArgsType;
            if (arguments != null)
            {
                if (arguments.NextActivity != null)
                {
                    IActivityData activity = DataObjectFactory.CreateActivity(dataService.GetActivityDescription(arguments.NextActivity.activityName), arguments.NextActivity);

                    ISourceBounds activityBounds = new SourceBoundsData(arguments.NextActivityBounds.startLine,
                                                                        arguments
                                                                            .NextActivityBounds.startColumn,
                                                                        arguments.NextActivityBounds.endLine,
                                                                        arguments
                                                                            .NextActivityBounds.endColumn);

                    var dto = new StoppedAtNextActivityEventArgs(arguments.clientId,
                                                                    arguments.sampleId,
                                                                    activity,
                                                                    activityBounds);
                    OnStoppedAtNextActivity(dto);
                }
            }
        }

        /// <summary>
        /// Raises the event to any handlers on the calling thread; nothing happens without
        /// subscribers.
        /// </summary>
        private void OnStoppedAtNextActivity(StoppedAtNextActivityEventArgs args)
        {
            if (this.StoppedAtNextActivity != null)
            {
                this.StoppedAtNextActivity(this, args);
            }
        }

        /// <summary>
        /// Enum.IsDefined with a string compares names exactly and case-sensitively, so a name
        /// differing only in case, or a numeric text such as "3", ends up as NotAssigned rather
        /// than throwing.
        /// </summary>
        private void ConsumeSampleStateChangedEvent(object message, object args)
        {
            var arguments = args as SampleStateChangedEventArgsType;

            if (arguments != null)
            {
                SampleState sampleState;
                // States this client does not know map to NotAssigned instead of throwing.
                if (Enum.IsDefined(typeof(SampleState), arguments.newState))
                {
                    sampleState = (SampleState)Enum.Parse(typeof(SampleState), arguments.newState);
                }
                else
                {
                    sampleState = SampleState.NotAssigned;
                }

                var newEvent = new SampleStateChangedEventArgs(arguments.clientId, arguments.sampleId, sampleState,
                                                                arguments.invalidReason, arguments.timestamp);

                OnSampleStateChanged(newEvent);

            }
            else
            {
                // Payloads of the wrong type are logged with both the message and args described,
                // and no event is raised.
                logger.Error("ConsumeSampleStateChangedEvent Invalid Message Type: message={0} args={1}", TypeHelper.DescribeObject(message), TypeHelper.DescribeObject(args));
            }
        }

        private void OnSampleStateChanged(SampleStateChangedEventArgs args)
        {
            if (this.SampleStateChanged != null)
            {
                this.SampleStateChanged(this, args);
            }
        }
        
        /// <summary>
        /// Forwards args only when they are EventArgs; otherwise the as-cast passes null to
        /// handlers.
        /// </summary>
        private void ConsumeScheduleUpdatedEvent(object message, object args)
        {
            if (this.ScheduleUpdated != null)
            {
                this.ScheduleUpdated(this, args as EventArgs);
            }
        }

        /// <summary>
        /// Converts the pushed signal payload into InjectedSignalEventArgs and raises it directly,
        /// without a separate notify helper.
        /// </summary>
        private void ConsumeSignalInjectedEvent(object message, object args)
        {
            if (args is InjectedSignalEventArgsType arguments)
            {
                var newEvent = new InjectedSignalEventArgs(arguments.outputSignalGuid,
                                                           arguments.sampleId,
                                                           arguments.chromatographGuid,
                                                           arguments.timestamp);

                if (this.InjectedSignalEvent != null)
                {
                    this.InjectedSignalEvent(this, newEvent);
                }
            }
            else
            {
                logger.Error("ConsumeSignalInjectedEvent Invalid Message Type: message={0} args={1}", TypeHelper.DescribeObject(message), TypeHelper.DescribeObject(args));
            }
        }

        /// <summary>
        /// Raises SequenceAborted for every message with this name, whatever its payload.
        /// </summary>
        private void ConsumeSequenceAbortedEvent(object message, object args)
        {
            NotifySequenceAborted();
        }

        /// <summary>
        /// The explicit cast to uint does no range check in the default unchecked context. A
        /// payload of another type is dropped without logging.
        /// </summary>
        private void ConsumeSequenceStartedEvent(object message, object args)
        {
            if (args is SequenceEventArgsType arguments)
            {
                NotifySequenceStarted(new SequenceEventArgs((uint)arguments.sequenceId));
            }
        }

        /// <summary>
        /// Same conversion as the started event, with the same unchecked uint cast and the same
        /// silent drop of other payload types.
        /// </summary>
        private void ConsumeSequenceFinishedEvent(object message, object args)
        {
            if (args is SequenceEventArgsType arguments)
            {
                NotifySequenceFinished(new SequenceEventArgs((uint)arguments.sequenceId));
            }
        }

        private void NotifySequenceAborted()
        {
            if (this.SequenceAborted != null)
            {
                this.SequenceAborted(this, EventArgs.Empty);
            }
        }

        private void NotifySequenceStarted(SequenceEventArgs args)
        {
            if (this.SequenceStarted != null)
            {
                this.SequenceStarted(this, args);
            }
        }

        private void NotifySequenceFinished(SequenceEventArgs args)
        {
            if (this.SequenceFinished != null)
            {
                this.SequenceFinished(this, args);
            }
        }

        /// <summary>
        /// Payloads of another type are dropped silently. The event type is parsed only when a
        /// handler is attached, so an unparsable type is logged only then. A null guid becomes
        /// Guid.Empty, and Enum.ToObject accepts a state number that ActionBlockState does not
        /// define without throwing.
        /// </summary>
        private void ConsumeScheduleExecutionEvent(object message, object args)
        {
            var content = args as ScheduleEventArgsType;
            if (content == null)
            {
                return;
            }

            if (this.ScheduleExecutionEvent != null)
            {
                if (!Enum.TryParse(content.eventType, out ScheduleRuntimeEvent eventType))
                {
                    logger.Error("Error occurred while parsing enum {0}", content.eventType);
                    return;
                }
                // Enum.TryParse here is case-sensitive, so a type name in a different case fails
                // and the event is logged and dropped.
                var scheduleEventArgs = new ScheduleEventArgs(eventType,
                                                  content.actionblockId,
                                                  content.guid != null ? new Guid(content.guid) : Guid.Empty,
                                                  content.timestamp,
                                                  content.startTime,
                                                  content.duration,
                                                  (ActionBlockState) Enum.ToObject(typeof(ActionBlockState), content.state));
                this.ScheduleExecutionEvent(this, scheduleEventArgs);
            }
        }

        /// <summary>
        /// Evaluated on every access against the current connection's feature set.
        /// </summary>
        private bool IsLegacyRobot
        {
            get
            {
                // Treated as legacy unless the server reports the dual head scheduler, which brought
                // the typed resources.
                return !this.palPlusRemoteService.Features.IsAvailable(ProtocolFeatures.V41DualHeadScheduler);
            }
        }

        /// <summary>
        /// Needs no connection: the builder creates the sample locally from the job id and display
        /// name.
        /// </summary>
        public ISampleDescription CreateSample(ISampleDescriptionBuilder jobBuilder, string jobId, string displayName)
        {
            return jobBuilder.Create(jobId, displayName);
        }

        /// <summary>
        /// Converts a settings reply into SchedulerSettingsData. An unknown error reaction name
        /// throws from Enum.Parse, while an unknown or missing access mode falls back to Shared.
        /// </summary>
        private SchedulerSettingsData GetSchedulerSettingsData(SchedulerSettingsType settingsType)
        {
            var defaultReaction = (ErrorReaction)Enum.Parse(typeof(ErrorReaction), settingsType.errorReactionMode);
            SchedulerAccessMode accessMode;
            try
            {
                accessMode =
                    (SchedulerAccessMode)
                        Enum.Parse(typeof(SchedulerAccessMode), settingsType.accessMode);
            }
            catch (ArgumentException)
            {
                // the scheduler might not have the access mode setting, default to shared
                accessMode = SchedulerAccessMode.Shared;
            }

            // These three values are fixed here and not read from the reply, so every settings
            // object built by this class carries 10, 10 seconds and 6, whatever the server holds.
            const int SchedulerQueueCapacity = 10;
            var recalculationTimeout = TimeSpan.FromSeconds(10);
            const int MaximumRecalculateAttempts = 6;
            return new SchedulerSettingsData(settingsType.bufferTime, settingsType.resetRobotWhenGoingIdle,
                settingsType.automaticResetOnAbort,
                settingsType.automaticResetOnError,
                defaultReaction,
                settingsType.scriptSyntaxVersion,
                settingsType.maximumScriptSize,
                settingsType.enableDebugInExecutionLog,
                settingsType.disableTerminalStopDuringRun,
                SchedulerQueueCapacity,
                recalculationTimeout,
                MaximumRecalculateAttempts,
                accessMode);
        }
    }
}
