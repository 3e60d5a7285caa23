/*
 * Wraps the machine status, control and remote services obtained from a service factory into one
 * driver object. It tracks the connection state, derives a driver status from it, forwards status
 * messages and notifications to its own events, and, when not offline, runs a background
 * keep-alive loop. The constructor resolves the three services, subscribes to their events and
 * starts the keep-alive thread. When the connection state changes, the handler switches keep-alive
 * on or off and may clear API busy flags. OnDriverStatusChanged then raises DriverStatusChanged
 * only when the derived status differs from the last one recorded under a lock. The script and
 * direct API layers are assigned from outside and reached through APIs, script layer first.
 * Dispose(true) unsubscribes the handlers and tears down routing, services, settings, APIs and the
 * remote service.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Security;
using System.ServiceModel;
using System.Threading;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Apps;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Helper;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler;
using Telbezo.Palplus.Integration.Driver.Settings;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// Owns the driver-wide state shared by the connection handler, the keep-alive thread and the
    /// public accessors, so several members are read from more than one thread.
    /// </summary>
    internal sealed class PalPlusDriver : IPalPlusDriverInternal
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(PalPlusDriver).FullName);
        private readonly IServiceFactory _palPlusServiceFactory;
        /// <summary>
        /// Last accepted status message, null until the first one arrives; StatusMessageText also
        /// writes back whatever StatusMessage returns.
        /// </summary>
        private StatusMessage _latestStatusMessage = null;
        /// <summary>
        /// Static, so one switch governs registry client-id handling for every driver instance;
        /// when false, RecoverClientId always produces a new id and StoreClientId and
        /// RemoveClientId return at once.
        /// </summary>
        private static bool _recoverLocks = true;
        /// <summary>
        /// Set only at the end of Dispose(true); the keep-alive loop and HandleNotificationReceived
        /// read it to stop working.
        /// </summary>
        private bool _isDisposed;
        private RobotInformationCenter _robotInformationCenter;
        private IRemoteService _remote;
        private RobotHelper _robot;
        /// <summary>
        /// Stays null for offline drivers, because the constructor only starts the thread when
        /// IsOffline is false.
        /// </summary>
        private readonly Thread _keepAliveThread;

        static PalPlusDriver()
        {
            // Registered once per AppDomain by the static constructor, so fatal exceptions from
            // any thread, including the keep-alive thread, get logged.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        /// <summary>
        /// Guards the compare-and-set of _previousState, which the connection event handler and
        /// callers of FireOnDriverStatusChanged can reach concurrently.
        /// </summary>
        private readonly object _driverChangeLock = new object();
        /// <summary>
        /// Last status raised through DriverStatusChanged; HandleConnectionStateChanged also reads
        /// it to decide whether a Connected event is a fresh connect.
        /// </summary>
        private PalPlusDriverState _previousState;

        public event EventHandler<DriverStatusEventArgs> DriverStatusChanged;
        public event EventHandler<DriverConnectionEventArgs> ConnectDriver;
        public event EventHandler<DriverConnectionEventArgs> DisconnectDriver;

        private IMachineStatusService MachineStatusService { get; }
        private IMachineControlService MachineControlService { get; }
        private IMachineRemoteService MachineRemoteService { get; }
        private PalPlusDriverSettings DriverSettings { get; }
        /// <summary>
        /// Forwarded from the remote service on each access, so it reflects whatever that service
        /// reports at the time.
        /// </summary>
        public IProtocolFeatures Features { get { return this.MachineRemoteService.Features; } }

        /// <exception cref="ArgumentNullException"> is thrown if a pal api service is required but not set. </exception>
        internal PalPlusDriver(string description, IServiceFactory palPlusServiceFactory, DriverApiType driverApiType)
        {
            // A null factory is rejected before anything else runs.
            if (palPlusServiceFactory == null)
            {
                throw new ArgumentNullException(nameof(palPlusServiceFactory));
            }

            _palPlusServiceFactory = palPlusServiceFactory;
            this.TypeAndMode = driverApiType;


            this.Description = description;
            this.ServiceLocator = new ServiceLocator();

            // Each lookup throws DriverServiceNotFoundException when the factory returns null, so
            // construction fails unless all three services exist; they must be resolved before the
            // subscriptions below.
            this.MachineStatusService = this.GetPalPlusService<IMachineStatusService>();
            this.MachineControlService = this.GetPalPlusService<IMachineControlService>();
            this.MachineRemoteService = this.GetPalPlusService<IMachineRemoteService>();

            // These three subscriptions are removed again in Dispose(true); without that the
            // services would keep calling into a disposed driver.
            this.MachineRemoteService.ConnectionStateChanged += this.HandleConnectionStateChanged;
            this.MachineStatusService.StatusMessageChanged += this.HandleStatusMessageChanged;
            this.MachineStatusService.NotificationReceived += this.HandleNotificationReceived;

            // Simulation and client mode both count as offline, so no keep-alive thread exists for
            // them; IsBackground keeps the thread from holding the process open.
            if (!this.IsOffline)
            {
                this._keepAliveThread = new Thread(RunKeepAlive)
                {
                    IsBackground = true
                };
                this._keepAliveThread.Start();
            }

            // Settings are built after the services are wired and receive the driver itself.
            this.DriverSettings = new PalPlusDriverSettings(this);
        }

        internal void ServicesInitialized()
        {

        }

        /// <summary>
        /// Repeated calls keep the existing center instead of creating a second one.
        /// </summary>
        internal void CreateRobotInformationCenter()
        {
            if (this._robotInformationCenter == null)
            {
                this._robotInformationCenter = new RobotInformationCenter(this);
            }
        }

        /// <summary>
        /// A failed disconnect is only logged, so the center is still disposed and the field
        /// cleared; a later CreateRobotInformationCenter then builds a fresh one.
        /// </summary>
        internal void RemoveRobotInformationCenter()
        {
            if (this._robotInformationCenter == null)
            {
                return;
            }
            if (this._robotInformationCenter.IsConnected)
            {
                try
                {
                    this._robotInformationCenter.Disconnect();
                }
                catch (Exception e)
                {
                    logger.Error("Cannot disconnect from RobotInformationCenter! " + e.Message);
                }
            }

            this._robotInformationCenter.Dispose();
            this._robotInformationCenter = null;
        }

        /// <summary>
        /// Resolved from the service locator on first access and cached; Dispose and ToString also
        /// use this property, so they can trigger the lookup.
        /// </summary>
        public IRemoteService Remote => 
            this._remote ?? (this._remote = this.Services.GetRemoteService());

        /// <summary>
        /// Created on first access; FinalizeConnect, InitDisconnectFromDriver and Dispose touch the
        /// helper only if it was already created.
        /// </summary>
        public IRobotHelper Robot =>
            this._robot ?? (this._robot = new RobotHelper(this));

        /// <summary>
        /// Thread body: an abort is logged and reset so it is not rethrown at the end of the catch;
        /// any other exception is logged and rethrown, which reaches OnUnhandledException.
        /// </summary>
        private void RunKeepAlive()
        {
            try
            {
                RunKeepAliveInternal();
            }
            catch (ThreadAbortException)
            {
                logger.Debug("RunKeepAlive Thread Aborted.");
                Thread.ResetAbort();
            }
            catch (Exception e)
            {
                logger.FatalException("Unhandled exception occurred.", e);
                throw;
            }
        }

        private void RunKeepAliveInternal()
        {
            // Swallows the four listed exception types so one failed keep-alive call does not end
            // the loop; any other exception escapes to RunKeepAlive and stops the thread.
            Action<Action> SimpleAction = (action) =>
            {
                try
                {
                    action();
                }
                catch (PalException)
                {
                    //NOOP error occurred while keep alive disable job for now
                }
                catch (CommunicationException)
                {
                    //NOOP error occurred while keep alive disable job for now
                }
                catch (TimeoutException)
                {
                    //NOOP error occurred while keep alive disable job for now
                }
                catch (ArgumentException)
                {
                    //NOOP error occurred while keep alive disable job for now
                }
            };

            // The body runs at least once and _isDisposed is checked only after each 20-second
            // sleep, so a dispose may go unnoticed for up to that long unless the thread is
            // aborted.
            do
            {
                //Pause while not connected, resume when connected
                if (this.EnableKeepAlive && this.ConnectionState == ConnectionState.Connected)
                {
                    foreach (var api in this.APIs)
                    {
                        // The connection state is checked again after CheckOrWait because the
                        // connection may have dropped while it was waiting.
                        this.MachineRemoteService.ConnectionContext.CheckOrWait();

                        if (this.ConnectionState == ConnectionState.Connected)
                        {
                            // Refreshes each API's busy state with true, the same call
                            // HandleNotificationReceived makes for ForceNextLogin.
                            SimpleAction(() => api.UpdateBusyState(true));
                        }
                    }
                }
                //Wait 20 secs
                Thread.Sleep(TimeSpan.FromSeconds(20));

            } while (!this._isDisposed);
            logger.Trace("Stop KeepAlive the Driver got Disposed");
        }

        /// <summary>
        /// Example: Simulation combined with ServerModeOfMultiTier is offline, because the
        /// Simulation flag alone is enough.
        /// </summary>
        public bool IsOffline => this.IsSimulation || this.IsClientMode;

        public bool IsSimulation => this.TypeAndMode.HasFlag(DriverApiType.Simulation);

        public bool IsClientMode => this.TypeAndMode.HasFlag(DriverApiType.ClientModeOfMultiTier);

        public bool IsServerMode => this.TypeAndMode.HasFlag(DriverApiType.ServerModeOfMultiTier);

        public IPalPlusDriverSettings Settings => this.DriverSettings;

        public DriverApiType TypeAndMode { get; private set; }

        public string Description { get; }

        public Guid ClientId => this.MachineControlService.ClientId;

        /// <summary>
        /// Returns the stored id only when recovery is on and the registry holds a non-empty,
        /// parseable Guid string; a malformed string raises FormatException, which is swallowed.
        /// Example: no entry leaves Guid.Empty, so a new Guid is returned.
        /// </summary>
        public Guid RecoverClientId(string instanceName)
        {
            Guid lastClientId = Guid.Empty;

            try
            {
                if (_recoverLocks)
                {
                    string lastClientIdString = DriverRegistry.GetClientId(instanceName);
                    if (!string.IsNullOrEmpty(lastClientIdString))
                    {
                        logger.Warn("Recovering client {0} from an unexpected shutdown.", lastClientIdString);
                        lastClientId = new Guid(lastClientIdString);
                    }
                }
            }
            catch (FormatException) { }
            catch (PalException) { }

            if (lastClientId == Guid.Empty)
            {
                lastClientId = Guid.NewGuid();
            }
            return lastClientId;
        }

        /// <summary>
        /// Persists the control service's current ClientId under the instance name; registry access
        /// errors are ignored, so a failed store leaves RecoverClientId finding nothing or an older
        /// id.
        /// </summary>
        public void StoreClientId(string instanceName)
        {
            if (!_recoverLocks) return;
            try
            {
                DriverRegistry.SetClientId(instanceName, ClientId);
            }
            catch (SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (System.IO.IOException) { }
        }

        /// <summary>
        /// Deletes the stored id, so the next RecoverClientId for this instance name generates a
        /// new Guid; access errors are ignored.
        /// </summary>
        public void RemoveClientId(string instanceName)
        {
            if (!_recoverLocks) return;

            try
            {
                DriverRegistry.DeleteClientId(instanceName);
            }
            catch (SecurityException) { }
            catch (UnauthorizedAccessException) { }
            catch (System.IO.IOException) { }
        }

        /// <summary>
        /// Static setter, so changing it affects every driver in the process, including ones
        /// already constructed.
        /// </summary>
        internal static bool RecoverLocks { get { return PalPlusDriver._recoverLocks; } set { PalPlusDriver._recoverLocks = value; } }

        public event EventHandler<NotificationEventArgs> NotificationReceived;

        /// <summary>
        /// Notifications are ignored after disposal. Only three of the listed notification types
        /// lead to any action; the rest are dropped.
        /// </summary>
        private void HandleNotificationReceived(object sender, Telbezo.Palplus.Base.NotificationEventArgs e)
        {
            if (_isDisposed) return;

            logger.Trace("Notification Received: {0}", e.NotificationEvent);

            switch (e.NotificationEvent)
            {
                // Nothing is forwarded to subscribers here; only the APIs' busy state is
                // refreshed.
                case Notification.ForceNextLogin:
                    // the user was kick by an other user on the same machine over the scheduler
                    foreach (IBaseApiLayerInternal api in this.APIs)
                    {
                        api.UpdateBusyState(true);
                    }
                    break;
                // PasswordChange and ForceNextLogout are translated into driver-level events and
                // raised on NotificationReceived, if anyone subscribed.
                case Notification.PasswordChange:
                    var args = new NotificationEventArgs(PalPlusNotificationEvent.PasswordChange);
                    NotificationReceived?.Invoke(this, args);
                    break;
                case Notification.ForceNextLogout:
                    var args2 = new NotificationEventArgs(PalPlusNotificationEvent.Logout);
                    NotificationReceived?.Invoke(this, args2);
                    break;
                case Notification.WorkspaceLocked:
                    break;
                case Notification.DisconnectRequested:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A missing remote service reads as Disconnected.
        /// </summary>
        public ConnectionState ConnectionState => this.MachineRemoteService?.ConnectionState ?? ConnectionState.Disconnected;

        /// <summary>
        /// Connection state takes precedence, then busy beats processing across all APIs. Example:
        /// connected, ScriptApi processing and DirectApi busy gives EquipmentBeingMaintained;
        /// connected with no APIs gives Ready.
        /// </summary>
        public PalPlusDriverState DriverStatus
        {
            get
            {
                var connectionState = this.ConnectionState;

                if (connectionState == ConnectionState.Disconnected)
                {
                    return PalPlusDriverState.DirverNotReady;
                }
                if (connectionState == ConnectionState.Connecting)
                {
                    return PalPlusDriverState.Connecting;
                }
                if (connectionState == ConnectionState.ChangingDriverMode)
                {
                    return PalPlusDriverState.ChangingDriverMode;
                }
                if (this.APIs.Any(api => api.IsBusy))
                {
                    return PalPlusDriverState.EquipmentBeingMaintained;
                }
                if (this.APIs.Any(api => api.IsProcessing))
                {
                    return PalPlusDriverState.Busy;
                }
                return PalPlusDriverState.Ready;
            }
        }

        /// <summary>
        /// Switched by HandleConnectionStateChanged and InitDisconnectFromDriver; the keep-alive
        /// loop reads it on each pass.
        /// </summary>
        internal bool EnableKeepAlive { get; set; }

        private void HandleStatusMessageChanged(object sender, StatusEventArgs e)
        {
            this.HandleStatusMessageChanged(e.StatusMessage);
        }

        /// <summary>
        /// Messages with an empty context, or with a context whose string form matches this
        /// client's id, are stored unchanged. Others are stored as a placeholder saying another
        /// client is being served. Subscribers still receive the original message's text, localized
        /// when available.
        /// </summary>
        public void HandleStatusMessageChanged(StatusMessage message)
        {
            if (message == null)
            {
                return;
            }

            if (message.Context == Guid.Empty || message.Context.ToString() == this.ClientId.ToString())
            {
                this._latestStatusMessage = message;
            }
            else
            {
                this._latestStatusMessage = new StatusMessage(message.Context.ToString(), null, "Serving request from other client");
            }

            if (this.StatusMessageChanged != null)
            {
                this.StatusMessageChanged.Invoke(this, new StatusMessageEventArgs(message.GetLocalizedMessage() ?? message.Message));
            }
        }

        public event EventHandler<StatusMessageEventArgs> StatusMessageChanged;

        /// <summary>
        /// Returns the cached message; only when none is cached and a ScriptApi exists does it ask
        /// that API for one.
        /// </summary>
        internal StatusMessage StatusMessage
        {
            get
            {
                if (this._latestStatusMessage == null && this.ScriptApi != null)
                {
                    return this.ScriptApi.GetStatusMessage(this._latestStatusMessage);
                }
                return this._latestStatusMessage;
            }
        }

        /// <summary>
        /// Writes the StatusMessage result back into the cache and returns empty text when there is
        /// no message or no message text. PalException and TimeoutException are rethrown as the
        /// driver's internal and communication errors.
        /// </summary>
        public string StatusMessageText
        {
            get
            {
                try
                {
                    this._latestStatusMessage = this.StatusMessage;

                    if (this._latestStatusMessage != null && this._latestStatusMessage.Message != null)
                    {
                        return this._latestStatusMessage.GetLocalizedMessage();
                    }

                    return string.Empty;
                }
                catch (PalException e)
                {
                    throw ServiceBase.RaiseInternalDriverError(e);
                }
                catch (TimeoutException e)
                {
                    throw ServiceBase.RaiseDriverCommunicationError(e);
                }
            }
        }

        /// <summary>
        /// Wraps the text in a new status message and emits it through the status service with a
        /// first argument of 0.
        /// </summary>
        public void SendStatusMessageText(string message)
        {
            var statusMessage = new StatusMessage(null, message);
            this.MachineStatusService.EmitStatusMessage(0, statusMessage);
        }

        public IPalPlusRoutingService Routing => this.Services.GetRoutingService();
        /// <summary>
        /// Casts the routing service to its concrete type and throws InvalidCastException if the
        /// locator returns another implementation; Dispose relies on this cast.
        /// </summary>
        public PalPlusRoutingService RoutingInternal => (PalPlusRoutingService)this.Services.GetRoutingService();

        public IServiceFactory PalPlusServices => _palPlusServiceFactory;

        /// <exception cref="DriverServiceNotFoundException"> is thrown if the service could not be found. </exception>
        public T GetPalPlusService<T>() where T : class
        {
            // A null result from the factory becomes DriverServiceNotFoundException, so callers
            // never receive null.
            T service = _palPlusServiceFactory.GetService<T>();
            if (service == null)
            {
                throw new DriverServiceNotFoundException(typeof(T));
            }

            return service;
        }

        public ServiceLocator ServiceLocator { get; private set; }

        public IServiceLocator Services => this.ServiceLocator;

        public RobotInformationCenter RobotInformationCenter => this._robotInformationCenter;

        public ISignalProcessor SignalProcessor => this.ServiceLocator.GetService<ISignalProcessor>();

        /// <summary>
        /// A new helper is built on every access rather than cached.
        /// </summary>
        public IConfigurationServiceHelper ConfigurationServiceHelper => new ConfigurationServiceHelper(this);

        /// <summary>
        /// Resets all robot modules (see IRemoteService.ResetRobot).
        /// </summary>
        internal void Reset() => this.Remote.ResetRobot();

        public bool IsConnected => this.MachineRemoteService.IsConnected;

        /// <summary>
        /// On Connected, keep-alive is enabled unless the endpoint host equals the string form of
        /// IPAddress.None. Busy flags are cleared only when the last reported status was
        /// Connecting, ChangingDriverMode or DirverNotReady, so a repeated Connected event while
        /// Ready leaves them. On Disconnected, keep-alive stops; the status is recomputed and
        /// reported for every state.
        /// </summary>
        private void HandleConnectionStateChanged(object sender, ConnectionStateEventArgs e)
        {
            if (e.State == ConnectionState.Connected)
            {
                if (this.MachineRemoteService.ConnectedEndpoint.Host != IPAddress.None.ToString())
                {
                    this.EnableKeepAlive = true;
                }

                if (this._previousState == PalPlusDriverState.Connecting ||
                    this._previousState == PalPlusDriverState.ChangingDriverMode ||
                    this._previousState == PalPlusDriverState.DirverNotReady)
                {
                    foreach (IBaseApiLayerInternal api in this.APIs)
                    {
                        api.UpdateBusyState(false);
                    }
                }
            }
            else if (e.State == ConnectionState.Disconnected)
            {
                this.EnableKeepAlive = false;
            }

            this.OnDriverStatusChanged(new DriverStatusEventArgs(DriverStatus));
        }

        /// <summary>
        /// Compares and stores the status under the lock but raises the event outside it, so
        /// handlers never run while holding the lock. Example: Connecting then Ready logs and
        /// raises the event; a second Ready does nothing.
        /// </summary>
        private void OnDriverStatusChanged(DriverStatusEventArgs args)
        {
            PalPlusDriverState previousStatus = this._previousState;
            bool statusChanged = false;

            lock (this._driverChangeLock)
            {
                if (this._previousState != args.Status)
                {
                    statusChanged = true;
                    this._previousState = args.Status;
                }
            }

            if (statusChanged)
            {
                logger.Info("Driver state changed from {0} to ==> {1}", previousStatus, args.Status);
                if (this.DriverStatusChanged != null)
                {
                    this.DriverStatusChanged.Invoke(this, args);
                }
            }
        }

        /// <summary>
        /// Recomputes the status from the connection and APIs; Recover calls it after restoring the
        /// APIs.
        /// </summary>
        public void FireOnDriverStatusChanged()
        {
            OnDriverStatusChanged(new DriverStatusEventArgs(DriverStatus));
        }

        /// <summary>
        /// Raises the connection events with the PreConnectRun flag, then replays the current
        /// status message through HandleStatusMessageChanged so subscribers get up-to-date text.
        /// </summary>
        public void NotifyDriverConnected(bool preConnectionRun)
        {
            if(this.DisconnectDriver != null)
            {
                this.DisconnectDriver.Invoke(this, new DriverConnectionEventArgs
                {
                    PreConnectRun = preConnectionRun,
                });
            }
            if (this.ConnectDriver != null)
            {
                this.ConnectDriver.Invoke(this, new DriverConnectionEventArgs
                {
                    PreConnectRun = preConnectionRun,
                });
            }

            StatusMessage statusMessage = this.StatusMessage;
            if (statusMessage != null)
            {
                this.HandleStatusMessageChanged(this, new StatusEventArgs(statusMessage));
            }
        }

        /// <summary>
        /// Clears cached robot state before the connection events are raised, then connects the
        /// settings.
        /// </summary>
        [Obsolete("DO NOT USE THIS,To properly Connect use the IRemoteService.Connect()!!")]
        public void FinalizeConnect()
        {
            if (this._robot != null)
            {
                this._robot.Clear();
            }
            NotifyDriverConnected(false);
            this.DriverSettings.Connect();
        }

        /// <summary>
        /// Keep-alive is turned off first so the loop stops calling into APIs that are being
        /// disconnected. Failures while closing apps are ignored.
        /// </summary>
        [Obsolete("DO NOT USE THIS,To properly Disconnect use the IRemoteService.Disconnect()!!")]
        public void InitDisconnectFromDriver()
        {
            try
            {
                this.EnableKeepAlive = false;

                try
                {
                    // Close all started apps
                    var appsLauncher = ServiceLocator.GetService<IPalPlusAppsLauncherService>();
                    appsLauncher?.CloseAllStartedApps();
                }
                catch (Exception)
                {
                    // Not serious
                }
                this.DriverSettings.Disconnect();
                foreach (IBaseApiLayerInternal api in this.APIs)
                {
                    api.Disconnect();
                }
                if (_robot != null)
                {
                    _robot.Clear();
                }
            }
            finally
            {
                // The finally makes sure DisconnectDriver subscribers hear about the disconnect
                // even when the settings or an API throw; the original exception still propagates,
                // and handler errors are only logged.
                try
                {
                    if (this.DisconnectDriver != null)
                    {
                        this.DisconnectDriver.Invoke(this, new DriverConnectionEventArgs());
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error handling DisconnectDriver." + ex.Message, ex);
                }
            }
        }

        public IScriptApiLayerInternal ScriptApi { get; set; }

        public DirectApiLayer DirectApi { get; set; }

        /// <summary>
        /// Lazy iterator, re-evaluated on each enumeration: yields ScriptApi then DirectApi,
        /// skipping nulls, and is empty when neither is set.
        /// </summary>
        public IEnumerable<IBaseApiLayerInternal> APIs
        {
            get
            {
                if (ScriptApi != null) yield return ScriptApi;
                if (DirectApi != null) yield return DirectApi;
            }
        }

        /// <summary>
        /// ScriptApi decides whenever it is set; DirectApi is asked only when there is no
        /// ScriptApi, and with no API the answer is false.
        /// </summary>
        public bool AllowMaintenanceAccess(bool verifyLock)
        {
            if (this.ScriptApi != null)
            {
                var result = this.ScriptApi.AllowMaintenanceAccess(verifyLock);
                logger.Trace("AllowMaintenanceAccess [{0}]  {1} API={2}",
                    result ? "Allowed" : "NotAllowed", verifyLock ? "verifyLock" : "",
                    nameof(this.ScriptApi));
                return result;
            }

            if (this.DirectApi != null)
            {
                var result = DirectApi.AllowMaintenanceAccess(verifyLock);
                logger.Trace("AllowMaintenanceAccess [{0}]  {1} API={2}",
                    result ? "Allowed" : "NotAllowed", verifyLock ? "verifyLock" : "",
                    nameof(this.DirectApi));
                return result;
            }

            return false;
        }

        /// <summary>
        /// Each API recovers with the previous client id before the status is recomputed and
        /// reported.
        /// </summary>
        public void Recover(Guid previousClientId)
        {
            foreach (IBaseApiLayerInternal api in this.APIs)
            {
                api.Recover(previousClientId);
            }
            this.FireOnDriverStatusChanged();
        }

        /// <summary>
        /// ExceptionObject is not always an Exception, so that case gets a generic fatal entry.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception ex)
            {
                logger.FatalException("Fatal exception occurred.", ex);
            }
            else
            {
                logger.Fatal("A fatal error occurred");
            }
        }

        /// <summary>
        /// Runs its teardown once: after a full Dispose(true), later calls return at once, and with
        /// disposing false nothing is released. Routing and eventing disposal is started first so
        /// it runs alongside the other teardown steps. Any exception is logged, the remaining steps
        /// are skipped, and the driver is still marked disposed.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (this._isDisposed)
            {
                return;
            }
            if (disposing)
            {
                if (this.MachineRemoteService != null)
                {
                    this.MachineRemoteService.ConnectionStateChanged -= this.HandleConnectionStateChanged;
                }

                if (this.MachineStatusService != null)
                {
                    this.MachineStatusService.StatusMessageChanged -= this.HandleStatusMessageChanged;
                    this.MachineStatusService.NotificationReceived -= this.HandleNotificationReceived;
                }

                AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;

                try
                {
                    var tsk = this.RoutingInternal.BeginDisposeRouterAndEventingServices();

                    if (this.ServiceLocator != null)
                    {
                        ServiceLocator.Dispose();
                    }

                    this.DriverSettings.Dispose();
                    foreach (IBaseApiLayerInternal api in this.APIs)
                    {
                        api.Dispose();
                    }
                    
                    if (_robot != null)
                    {
                        _robot.Dispose();
                    }

                    // A timeout is only logged; the remaining teardown continues.
                    if (!tsk.Wait(TimeSpan.FromSeconds(5)))
                    {
                        logger.Debug("The Router- and Eventing-Services could not be Disposed in allowed Time");
                    }

                    if (this.Remote != null)
                    {
                        this.Remote.Dispose();
                    }

                    var msi = this.MachineStatusService as RemotePalPlusMachineService;
                    msi?.Dispose();

                    // The abort is caught in RunKeepAlive, which logs it and resets it so the
                    // thread ends quietly.
                    this._keepAliveThread?.Abort();
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message);
                }

                this._isDisposed = true;
            }
        }

        /// <summary>
        /// Disposes managed resources and suppresses the finalizer, whose own Dispose(false) call
        /// releases nothing.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~PalPlusDriver()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Builds bracketed tags for each mode or API that is present; reading Remote and Routing
        /// can resolve those services. Example: a simulation driver with only DirectApi and routing
        /// stopped gives "&lt;PALDriver [Simulation] [DirectApi]  'desc' &gt;".
        /// </summary>
        public override string ToString()
        {
            var apiModes = new System.Text.StringBuilder();

            if (this.IsSimulation)
            {
                apiModes.Append("[Simulation] ");
            }
            if (!this.IsOffline)
            {
                apiModes.Append("[Address '");
                apiModes.Append(this.Remote.TargetHostAddress);
                apiModes.Append("'] ");
            }
            if (this.ScriptApi != null)
            {
                apiModes.Append("[ScriptApi '");
                apiModes.Append(this.Remote.ClientRole);
                apiModes.Append("'] ");
            }
            if (this.DirectApi != null)
            {
                apiModes.Append("[DirectApi] ");
            }
            if (this.Routing.IsRunning)
            {
                apiModes.Append("[Routing ");
                apiModes.Append(this.Routing.GetHostAddress());
                apiModes.Append("] ");
            }
            return $"<PALDriver {apiModes} '{this.Description}' >";
        }
    }
}
