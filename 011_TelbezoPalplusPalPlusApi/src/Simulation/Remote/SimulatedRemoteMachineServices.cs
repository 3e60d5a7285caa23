using System;
using System.IO;
using NLog;
using Telbezo.Palplus.Base.Session;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.PalPlusApi.Simulation.Remote
{
    /// <summary>
    /// The simulated machine seen through the remote service interface: connecting opens a client
    /// session on the simulation instead of a network channel, and pre-connecting loads a stored
    /// configuration into it.
    /// </summary>
    internal class SimulatedRemoteMachineServices : SimulatedMachineServices, IMachineRemoteService, IConnectionContext
    {
        private static readonly new Logger logger = LogManager.GetLogger(typeof(SimulatedRemoteMachineServices).FullName);

        private readonly ProtocolFeaturesManager features = new ProtocolFeaturesManager();
        private ConnectionState connectionState = ConnectionState.Disconnected;
        private ChannelState channelState = ChannelState.Closed;

        public SimulatedRemoteMachineServices()
        {
            // The simulation offers every feature of this protocol version.
            features.SetByFeatureCode(ProtocolFeaturesManager.GetThisVersionFeatureCode());
        }

        public event EventHandler<ConnectionStateEventArgs> ConnectionStateChanged;

        public event EventHandler<ConnectionProgressEventArgs> ConnectionProgressUpdated;

        public IProtocolFeatures Features
        {
            get { return features; }
        }

        /// <summary>
        /// The simulation has no network transport.
        /// </summary>
        public ITransportFactory TransportFactory
        {
            get { return null; }
        }

        public IConnectionContext ConnectionContext
        {
            get { return this; }
        }

        public bool IsConnected
        {
            get { return connectionState == ConnectionState.Connected; }
        }

        public ConnectionState ConnectionState
        {
            get { return connectionState; }
            private set
            {
                if (connectionState == value)
                {
                    return;
                }
                var oldState = connectionState;
                connectionState = value;
                logger.Info("Changing connection state to: {0}", value);
                var handler = ConnectionStateChanged;
                if (handler != null)
                {
                    handler(this, new ConnectionStateEventArgs(oldState, value));
                }
            }
        }

        public ChannelState ChannelState
        {
            get { return channelState; }
        }

        public Uri ConnectedEndpoint { get; private set; }

        public string Role { get; private set; }

        public bool AutoReconnect { get; set; }

        /// <summary>
        /// Every host is available to the simulation.
        /// </summary>
        public ClientCheckResult CheckAvailability(string host, int port, string role)
        {
            string information;
            return CheckAvailability(host, port, role, out information);
        }

        public ClientCheckResult CheckAvailability(string host, int port, string role, out string information)
        {
            if (string.IsNullOrEmpty(host))
            {
                throw new ArgumentException("host");
            }
            information = string.Empty;
            return CanOpenClientSession(ClientId, role, out information) ? ClientCheckResult.Success : ClientCheckResult.LoginDisallowed;
        }

        /// <summary>
        /// Loads the configuration file of that name; refused while connected.
        /// </summary>
        public bool PreConnect(string host)
        {
            if (IsConnected || !File.Exists(host))
            {
                return false;
            }
            using (var stream = File.OpenRead(host))
            {
                return PreConnect(stream);
            }
        }

        public bool PreConnect(Stream configurationStream)
        {
            if (IsConnected)
            {
                return false;
            }
            // A configuration as the driver exchanges it is gzip compressed; a plain one is read as it is.
            using (var provider = new GZipOfflineDataProvider(configurationStream))
            {
                return PreConnect(provider);
            }
        }

        /// <summary>
        /// Loads the configuration into the simulation and goes offline; a configuration that
        /// cannot be read gives false.
        /// </summary>
        public bool PreConnect(IPalPlusDataProvider dataProvider)
        {
            if (IsConnected)
            {
                return false;
            }
            try
            {
                ReadConfiguration(dataProvider);
                ConnectionState = ConnectionState.Offline;
                return true;
            }
            catch (Exception e)
            {
                logger.Trace("PreConnect fails! " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the client session of this service on the simulation; a second Connect while
        /// connected is ignored.
        /// </summary>
        public void Connect(string host, int port, string role, string description)
        {
            if (string.IsNullOrEmpty(host))
            {
                throw new ArgumentException("host");
            }
            if (IsConnected)
            {
                return;
            }
            NotifyProgress(string.Format("Connecting to {0}...", host), 0, 2);
            OpenClientSession(ClientId, ClientLocation.Remote, role, description ?? string.Empty);
            Role = role;
            // The address as an instrument's machine service has it (its scheme names a TransportProtocol).
            ConnectedEndpoint = new UriBuilder("http", host, port, "PalPlusWebservice").Uri;
            channelState = ChannelState.Opened;
            DataLogsMediator.Subscribe();
            ConnectionState = ConnectionState.Connected;
            NotifyProgress("Connected", 2, 2);
        }

        public void Disconnect()
        {
            if (!IsConnected)
            {
                if (connectionState == ConnectionState.Offline)
                {
                    ConnectionState = ConnectionState.Disconnected;
                }
                return;
            }
            DataLogsMediator.Unsubscribe();
            CloseClientSession(ClientId);
            channelState = ChannelState.Closed;
            ConnectedEndpoint = null;
            ConnectionState = ConnectionState.Disconnected;
            NotifyProgress("Disconnected", 0, 0);
        }

        private void NotifyProgress(string message, int completed, int total)
        {
            var handler = ConnectionProgressUpdated;
            if (handler != null)
            {
                handler(this, new ConnectionProgressEventArgs(message, completed, total));
            }
        }

        /// <summary>
        /// The simulation raises its events through the service events and sends no event
        /// messages, so there is nothing to hand to a consumer of event messages.
        /// </summary>
        public void RegisterEventConsumer(string type, Action<object, object> consumer)
        {
        }

        public void UnregisterEventConsumer(string type)
        {
        }

        #region IConnectionContext

        public bool CheckOrWait()
        {
            return IsConnected;
        }

        public bool Check()
        {
            return IsConnected;
        }

        #endregion
    }
}
