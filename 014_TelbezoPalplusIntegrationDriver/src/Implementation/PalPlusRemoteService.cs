/*
 * Drives the connection lifecycle between this driver and a remote instrument over a fixed TCP
 * port. Connecting first runs each API's connection check, then opens the machine service channel
 * and then each API. When online, it also restores the client id stored under an instance name,
 * and every path ends in the driver's finalize step. Pre-connect loads machine configuration
 * without a live channel, and offline package connects build on it. The Processing flag is shared
 * by connect, pre-connect and disconnect: a call made while another is running returns at once.
 * Other members report availability and endpoints, and restart, shut down or reset the robot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Direct;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Implementation.Configuration;
using Telbezo.Palplus.Integration.Driver.Helpers;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class PalPlusRemoteService : ServiceBase, IRemoteService
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Port used by every Connect overload and by the availability checks that take no port.
        /// </summary>
        private const int DefaultServerPort = 64000;

        /// <summary>
        /// Key for storing, recovering and removing the client id; set by Connect and read by
        /// Disconnect.
        /// </summary>
        string _instanceName;
        private readonly object _processingLock = new object();
        private bool _processing = false;

        /// <summary>
        /// Guard against overlapping connect, pre-connect and disconnect work; reads and writes go
        /// through the lock so threads see the latest value.
        /// </summary>
        private bool Processing
        {
            get
            {
                lock (_processingLock) return _processing;
            }
            set
            {
                lock (_processingLock) _processing = value;
            }
        }

        public PalPlusRemoteService(PalPlusDriver driver)
            : base(driver)
        {
            // Forwarded progress reaches subscribers of ConnectionProgress; Dispose removes this
            // handler again.
            MachineRemoteService.ConnectionProgressUpdated += machineRemoteService_ConnectionProgressUpdated;
        }

        private void machineRemoteService_ConnectionProgressUpdated(object sender, ConnectionProgressEventArgs e)
        {
            // Re-wraps the machine service's progress data in this driver's own argument type with
            // the same text and counts.
            ConnectionProgress?.Invoke(this, new ConnectionProgressArgs(e.StatusText, e.Completed, e.TotalTasks));
        }

        public event EventHandler<ConnectionProgressArgs> ConnectionProgress;

        /// <summary>
        /// Connects to the default TCP Server Port.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        public void Connect(string host)
        {
            // Only this overload rejects a driver that exposes a script API.
            if (Driver.ScriptApi != null)
                throw new DriverResourceNotAvailableException("The Driver must be a DirectFactory instance only!");

            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("host");

            // With no role, a new GUID becomes the instance name, so each such call uses a
            // different name for storing the client id.
            Connect(host.Trim(), null, Guid.NewGuid().ToString());
        }
        
        /// <summary>
        /// Connects to the default TCP Server Port.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        public void Connect(string host, ClientRole role)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("instrumentEndpoint");

            // The role string also serves as the instance name, so connections with the same role
            // share one stored client id.
            Connect(host.Trim(), role.ToString(), role.ToString());
        }
        
        /// <summary>
        /// Connects to the default TCP Server Port.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        public void Connect(string host, string role)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("host");

            // An empty or null role falls back to a fresh GUID, as in the host-only overload;
            // otherwise the role text is the instance name.
            var instanceName = !string.IsNullOrEmpty(role) ? role : Guid.NewGuid().ToString();

            Connect(host.Trim(), role, instanceName);
        }

        /// <summary>
        /// Connects to the default TCP Server Port.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        /// <param name="instanceName">The name of the instance to connect.</param>
        public void Connect(string host, ClientRole role, string instanceName)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("host");

            Connect(host.Trim(), role.ToString(), instanceName);
        }

        /// <summary>
        /// Connects to the default TCP Server Port.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        /// <param name="instanceName">The name of the instance to connect.</param>
        public void Connect(string host, string role, string instanceName)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));
            if (string.IsNullOrEmpty(instanceName))
                throw new ArgumentNullException(nameof(instanceName));

            // A connect, pre-connect or disconnect already in progress makes this call a silent
            // no-op rather than an error.
            if (Processing)
                return;

            try
            {
                host = host.Trim();
                Processing = true;

                // Any channel state other than Closed means a connection is already open or under
                // way, so nothing is redone. The finally block still clears Processing.
                if (MachineRemoteService.ChannelState != ChannelState.Closed)
                    return;

                _instanceName = instanceName;
                try
                {
                    foreach (var api in Driver.APIs)
                    {
                        // Each API checks the connection before any channel is opened, so a
                        // failing check stops the connect with nothing opened.
                        api.CheckConnect(host, DefaultServerPort, role);
                    }

                    var clientName = $"[{NetworkHelper.GetHostName()}({NetworkHelper.GetLocalIPAddress()})] {Driver.Description}";
                    if (Driver.IsOffline)
                    {
                        logger.Info("Driver Offline Initialization " + (Driver.IsSimulation ? "[Simulation]" : ""));
                    }
                    else
                    {
                        logger.Info("Driver Connecting to {0}:{1}{2} [{3}]", host, DefaultServerPort, string.IsNullOrEmpty(role) ? "" : $"({role})", clientName);
                    }
                  
                    // The machine service channel is opened before the individual APIs connect to
                    // the same host, port and role.
                    MachineRemoteService.Connect(host, DefaultServerPort, role, clientName);

                    foreach (var api in Driver.APIs)
                    {
                        api.Connect(host, DefaultServerPort, role);
                    }

                    // Routing and client id recovery are skipped offline, where there is no live
                    // instrument session to resume.
                    if (!Driver.IsOffline)
                    {
                        Driver.RoutingInternal.SetEndpoint(host, DefaultServerPort);
                        // The stored client id for this instance name is recovered and used, then
                        // stored again under the same name.
                        var clientId = Driver.RecoverClientId(_instanceName);
                        Driver.Recover(clientId);
                        Driver.StoreClientId(_instanceName);
                    }

                    Driver.FinalizeConnect();
                    return;
                }
                catch (PalException ex)
                {
                    // Library and transport failures are rethrown as driver exceptions; Pal errors
                    // and communication or timeout errors go through different translators.
                    throw RaiseDriverException(ex);
                }
                catch (CommunicationException ex)
                {
                    throw RaiseDriverCommunicationError(ex);
                }
                catch (TimeoutException ex)
                {
                    throw RaiseDriverCommunicationError(ex);
                }
            }
            finally
            {
                Processing = false;
            }
        }

        /// <summary>
        /// Offline connect from an exchange package: existing connection is dropped, configuration
        /// is pre-loaded, then the string Connect runs with values taken from the package.
        /// </summary>
        public void Connect(ExchangeDataPackage serverExchangeDataPackage)
        {
            if (!Driver.IsOffline)
                throw new DriverException("Must be a Simulation or ClientDriver!");

            if (Driver.IsConnected)
                Disconnect();

            // PreConnect clears Processing in its finally block before returning, so the Connect
            // call below is not blocked by it.
            if (!PreConnect(serverExchangeDataPackage))
                throw new DriverException("Pre-connect from the configuration failed!");
            var clientConfiguration = serverExchangeDataPackage.ToClientConfiguration();
            var hasValidHost = !string.IsNullOrEmpty(clientConfiguration?.HostAddress?.Host);
            // A missing host falls back to the text of IPAddress.None, which still passes
            // Connect's non-empty host check.
            var host = hasValidHost ? clientConfiguration.HostAddress.Host : IPAddress.None.ToString();
            // A missing role falls back to the Native role's name.
            var role = clientConfiguration?.ClientRole ?? global::Telbezo.Palplus.Integration.Driver.ClientRole.Native.ToString();
            //in Offline mode use a static InstanceName - that prevents the Driver from reusing the Client Guid
            var instanceName = "Simulation";

            Connect(host, role, instanceName);
        }

        public bool PreConnect(System.IO.Stream configurationStream)
        {
            if (configurationStream == null)
                throw new ArgumentNullException(nameof(configurationStream));

            // Returns false rather than waiting when other connection work holds the flag.
            if (Processing)
                return false;

            try
            {
                Processing = true;
                // Driver is told it is connected only when the machine service accepts the
                // configuration.
                var preconnected = MachineRemoteService.PreConnect(configurationStream);
                if (preconnected)
                    Driver.NotifyDriverConnected(true);
                return preconnected;
            }
            catch (Exception ex)
            {
                // Failures are logged at trace level and reported only as a false result.
                logger.TraceException("PreConnect", ex);
                return false;
            }
            finally
            {
                Processing = false;
            }
        }

        public bool PreConnect(string host)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));

            if (Processing)
                return false;

            try
            {
                Processing = true;
                bool preconnected = false;
                // This sentinel host selects the built-in default configuration instead of
                // contacting a host; the data provider is disposed once pre-connect has read it.
                if (host == "0.DEFAULT.CONFIGURATION.0")
                {
                    using (var dataProvider = PalPlusConfigurationBaseService.GetDefaultConfigurationDataProvider())
                    {
                        preconnected = MachineRemoteService.PreConnect(dataProvider);
                    }
                }
                else
                {
                    preconnected = MachineRemoteService.PreConnect(host);
                }
                if (preconnected)
                    Driver.NotifyDriverConnected(true);

                return preconnected;
            }
            catch (Exception ex)
            {
                // Any failure, including from the default configuration provider, yields false
                // with nothing logged.
                return false;
            }
            finally
            {
                Processing = false;
            }
        }

        public bool PreConnect(ExchangeDataPackage serverExchangeDataPackage)
        {
            // The package's machine data bytes are wrapped in a stream and pre-connected through
            // the stream overload, which also owns the Processing guard.
            var clientConfiguration = serverExchangeDataPackage.ToClientConfiguration();

            using (var dataStream = new System.IO.MemoryStream(clientConfiguration.MachineData))
            {
                return PreConnect(dataStream);
            }
        }

        public void Disconnect()
        {
            if (Processing)
                return;

            try
            {
                Processing = true;

                try
                {
                    // With the channel already closed, only the machine service is told to
                    // disconnect; the driver-side teardown is skipped.
                    if (MachineRemoteService.ChannelState == ChannelState.Closed)
                    {
                        MachineRemoteService.Disconnect();
                        return;
                    }

                    // When a channel is open, driver-side teardown runs before the machine service
                    // channel is closed.
                    Driver.InitDisconnectFromDriver();
                    MachineRemoteService.Disconnect();
                    return;

                }
                catch (PalException ex)
                {
                    throw RaiseInternalDriverError(ex);
                }
                catch (CommunicationException ex)
                {
                    throw RaiseDriverCommunicationError(ex);
                }
                catch (TimeoutException ex)
                {
                    throw RaiseDriverCommunicationError(ex);
                }
                finally
                {
                    // Runs on every path, including errors, so the stored client id for this
                    // instance name is dropped and a later connect with it cannot recover the old
                    // id.
                    Driver.RemoveClientId(_instanceName);
                }
            }
            finally
            {
                Processing = false;
            }
        }

        /// <summary>
        /// Checks if the required ClientPriortiy is currently available for connection.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        /// <returns>A boolean value indicating whether the requrested connection type is allowed.</returns>
        public bool CheckAvailability(string host, ClientRole role)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));

            // Host is trimmed and the role passed on as its enum name; all overloads end in the
            // port-taking version with the default port.
            return CheckAvailability(host.Trim(), role.ToString());
        }

        /// <summary>
        /// Checks if the required ClientPriortiy is currently available for connection.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        /// <returns>A boolean value indicating whether the requrested connection type is allowed.</returns>
        public bool CheckAvailability(string host, string role)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));

            string info;
            // The extra information text is discarded by this public overload.
            return CheckAvailability(host.Trim(), role, out info);
        }

        internal bool CheckAvailability(string host, string role, out string information)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));

            return CheckAvailability(host.Trim(), DefaultServerPort, role, out information);
        }

        /// <summary>
        /// Checks if the required ClientPriortiy is currently available for connection.
        /// </summary>
        /// <param name="host">IP address or machine name of the instrument.</param>
        /// <param name="port">TCP port number to connect to.</param>
        /// <param name="role">Client Role associated with advanced features.</param>
        /// <returns>A boolean value indicating whether the requrested connection type is allowed.</returns>
        public bool CheckAvailability(string host, int port, string role, out string information)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));

            // Information is reset first so callers see an empty string when the check throws and
            // is turned into false.
            information = string.Empty;
            try
            {
                var result = MachineRemoteService.CheckAvailability(host.Trim(), port, role, out information);
                // Only Success counts as available; every other check result gives false.
                return result == ClientCheckResult.Success;
            }
            catch (PalException ex)
            {
                throw RaiseInternalDriverError(ex);
            }
            catch (TimeoutException ex)
            {
                // Timeouts and communication failures count as unavailable instead of raising,
                // while Pal errors are still rethrown.
                return false;
            }
            catch (CommunicationException ex)
            {
                return false;
            }
        }

        public bool IsConnected => Driver.ConnectionState == ConnectionState.Connected || Driver.ConnectionState == ConnectionState.Connected;

        public bool AutoReconnect
        {
            get { return MachineRemoteService.AutoReconnect; }
            set { MachineRemoteService.AutoReconnect = value; }
        }

        /// <summary>
        /// Raw endpoint from the machine service, without the DNS resolution that ConnectedEndpoint
        /// applies.
        /// </summary>
        public Uri ConnectedEndpointAddress => MachineRemoteService.ConnectedEndpoint;

        /// <summary>
        /// Prefers the resolved IPv4 address of the live endpoint. After a restored device
        /// connection it falls back to the configured network IP, and otherwise it gives null.
        /// </summary>
        public string TargetHostAddress
        {
            get
            {
                if (ConnectedEndpoint != null)
                    return ConnectedEndpoint.Address.ToString();

                if (MachineRemoteService.ConnectionState == ConnectionState.DeviceConnectionRestored)
                {
                    return Driver.Services.GetConfigurationService().NetworkInformation.IPAddress;
                }

                return null;
            }
        }

        public string ClientRole => MachineRemoteService.Role;

        /// <summary>
        /// Resolves the connected host by DNS on every read and keeps the first IPv4 address. Null
        /// is returned when there is no endpoint, no IPv4 address, or resolution fails.
        /// </summary>
        public IPEndPoint ConnectedEndpoint
        {
            get
            {
                try
                {
                    var connectedEndpoint = MachineRemoteService.ConnectedEndpoint;
                    if (connectedEndpoint == null)
                        return null;

                    var ipAddress = Dns.GetHostAddresses(connectedEndpoint.Host)
                        .FirstOrDefault(candidate => candidate.AddressFamily == AddressFamily.InterNetwork);
                    if (ipAddress == null)
                        return null;

                    return new IPEndPoint(ipAddress, connectedEndpoint.Port);
                }
                catch (SocketException ex)
                {
                    //Can not resolve address 
                }

                return null;
            }
        }

        /// <summary>
        /// Restarts the robot PC.
        /// </summary>
        public void RestartRobot()
        {
            // The client id is captured before the call and passed so the maintenance service
            // knows which client asked for the restart.
            var clientId = Driver.ClientId;
            try
            {
                GetPalPlusService<IMachineMaintenanceService>().RestartSystem(clientId);
            }
            catch (PalException ex)
            {
                throw RaiseInternalDriverError(ex);
            }
        }

        /// <summary>
        /// Turns off the robot PC.
        /// </summary>
        /// <note>
        /// The Robot must be connected before to invoke this method and will be disconnected afterwards!
        /// </note>
        public void ShutdownRobot()
        {
            var clientId = Driver.ClientId;
            try
            {
                GetPalPlusService<IMachineMaintenanceService>().ShutdownSystem(clientId);
            }
            catch (PalException ex)
            {
                throw RaiseInternalDriverError(ex);
            }
            finally
            {
                // Disconnect runs in finally, so the driver disconnects even when the shutdown
                // call fails.
                this.Disconnect();
            }
        }

        public bool ResetRobot()
        {
            // Offline drivers have no hardware to reset and report success at once.
            if (Driver.IsOffline)
                return true;

            if (Driver.DriverStatus != PalPlusDriverState.Ready)
                throw new DriverOperationFailedException("The Driver is not Ready! Current State:" + Driver.DriverStatus);

            var directService = Driver.Services.GetDirectExecutionService() as PalPlusDriverDirectService;

            // The scheduler service is optional; when it is missing, its unlock steps are skipped
            // through the null checks.
            var schedulerService = !Driver.Services.HasService<IPalPlusSchedulerService>() ? null : Driver.Services.GetSchedulerService();
            // Locks held by the scheduler and direct services are released first so the reset is
            // not blocked by earlier work.
            if (schedulerService != null && schedulerService.IsLocked)
                schedulerService.Unlock();
            if (directService != null && directService.IsLocked)
            {
                directService.Unlock();
            }

            // With the ResetAll protocol feature, one service call resets everything and stale
            // direct sessions are invalidated. Failures return false, and both services are
            // unlocked afterwards.
            if (Driver.Features.IsActive(ProtocolFeatures.V25ResetAll))
            {
                try
                {
                    Driver.GetPalPlusService<IMachineExecutionService>().ResetAll(Driver.ClientId);
                    directService?.InvalidateSessions();
                    return true;
                }
                catch (Exception ex)
                {
                    logger.TraceException("ResetAll", ex);
                    return false;
                }
                finally
                {
                    directService?.Unlock();
                    schedulerService?.Unlock();
                }
            }

            // Without the ResetAll feature, the reset needs the direct execution service, so its
            // absence is an error instead of false.
            if (directService is null)
                throw new DriverOperationFailedException("The DirectApi services are not available!");

            try
            {
                // PetriTalk robots are treated as dual-head. They take an exclusive lock and reset
                // both heads, while other types lock head A and reset only the left head.
                var isDualHead = Driver.Services.GetConfigurationService().SystemInformation.RobotType == PALRobotType.PetriTalk;
                if (isDualHead)
                    directService.Lock(PalPlusResourceLockType.Exclusive);
                else
                    directService.Lock(PalPlusResourceLockType.HeadA);

                // Each head gets its own session that runs a single Reset activity; the session is
                // disposed before the next one starts.
                using (var session = directService.CreateExecutionSession("Isolated Driver Reset Left Head Session", PalPlusResourceType.LeftLinearHead, true))
                {
                    var activity = session.CreateActivity("Reset");
                    session.Execute(activity);
                }

                if (isDualHead)
                {
                    using (var session = directService.CreateExecutionSession("Isolated Driver Reset Right Head Session", PalPlusResourceType.RightLinearHead, true))
                    {
                        var activity = session.CreateActivity("Reset");
                        session.Execute(activity);
                    }
                }

                // Sessions opened before the reset are invalidated once it succeeds.
                directService.InvalidateSessions();
                return true;
            }
            catch (Exception ex)
            {
                logger.TraceException("Reset", ex);
                return false;
            }
            finally
            {
                // The direct service lock taken above is released whether the reset succeeded or
                // failed.
                directService.Unlock();
            }
        }
        public IEnumerable<string> GetRecentlyConnectedInstruments()
        {
            return RecentConnectionsHelper.GetRecentlyConnectedHosts();
        }

        public string RecentlyConnectedInstrumentFilesLocation
        {
            get { return RecentConnectionsHelper.FileLocation; }
        }

        /// <summary>
        /// Unsubscribes from progress events, then disconnects if still connected. Processing is
        /// cleared first so an in-flight flag cannot turn the disconnect into a no-op.
        /// </summary>
        public void Dispose()
        {
            MachineRemoteService.ConnectionProgressUpdated -= machineRemoteService_ConnectionProgressUpdated;
            if (IsConnected)
            {
                Processing = false;
                Disconnect();
            }
        }
    }
}
