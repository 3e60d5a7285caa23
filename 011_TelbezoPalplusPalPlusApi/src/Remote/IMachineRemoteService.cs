using System;
using System.Linq;
using Telbezo.Palplus.Base;
using NLog;
using System.IO;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using System.ServiceModel;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Interface for machine remote service.
    /// </summary>
    public interface IMachineRemoteService: IService
    {
        /// <summary>
        /// Check the availability of the protocol and security.
        /// </summary>
        /// <param name="host">Host network address.</param>
        /// <param name="port">Port number.</param>
        /// <param name="role">Role required.</param>
        /// <returns>Result of check.</returns>
        ClientCheckResult CheckAvailability(String host, int port, String role);

        /// <summary>
        /// Check the availability of the protocol and security.
        /// </summary>
        /// <param name="host">Host network address.</param>
        /// <param name="port">Port number.</param>
        /// <param name="role">Role required.</param>
        /// <param name="information">Information in case of failure.</param>
        /// <returns>Result of check.</returns>
        ClientCheckResult CheckAvailability(String host, int port, String role, out String information);

        /// <summary>
        /// Establish a connection with initialization specialization.
        /// </summary>
        /// <param name="host">Host network address.</param>
        /// <returns>True if success otherwise false.</returns>
		bool PreConnect(String host);

        /// <summary>
        /// Establish a connection with initialization specialization.
        /// </summary>
        /// <param name="configurationStream">Istance of configuration stream.</param>
        /// <returns>True if success otherwise false.</returns>
		bool PreConnect(Stream configurationStream);

        /// <summary>
        /// Establish a connection with offline emulation specialization.
        /// </summary>
        /// <param name="dataProvider">Instance of data-Provider for offline emulator.</param>
        /// <returns>True if success otherwise false.</returns>
		bool PreConnect(IPalPlusDataProvider dataProvider);

        /// <summary>
        /// Establish a connection to the remote robot.
        /// </summary>
        /// <param name="host">Host network address.</param>
        /// <param name="port">Port number (0 to use port from configuration).</param>
        /// <param name="role">Role required.</param>
        /// <param name="description">Client description.</param>
        void Connect(String host, int port, String role, String description);

        /// <summary>
        /// PalPlus features.
        /// </summary>
		IProtocolFeatures Features { get; }

        /// <summary>
        /// Close a connection.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Connection access status.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Connection state.
        /// </summary>
        ConnectionState ConnectionState { get; }

        /// <summary>
        /// Channel state.
        /// </summary>
		ChannelState ChannelState { get; }

        /// <summary>
        /// Connected endpoint uri (only valid when connected).
        /// </summary>
		Uri ConnectedEndpoint { get; }

        /// <summary>
        /// Connected role (only valid when connected).
        /// </summary>
		string Role { get; }

        /// <summary>
        /// Indicates whether connection should be restored after channel  errors.
        /// </summary>
		bool AutoReconnect { get; set; }

        /// <summary>
        /// Register event consumer.
        /// </summary>
        /// <param name="type">Event type to register.</param>
        /// <param name="consumer">Consumer instance.</param>
        void RegisterEventConsumer(String type, Action<object, object> consumer);

        /// <summary>
        /// Unregister event consumer.
        /// </summary>
        /// <param name="type">Event type to unregister.</param>
        void UnregisterEventConsumer(String type);

        // events
		event EventHandler<ConnectionStateEventArgs> ConnectionStateChanged;
		/// <summary>
		/// Raised when connection progress is reported. Handlers are attached and detached through
		/// this interface, so the state and progress events are separate notifications and a
		/// consumer that needs both must subscribe to each one.
		/// </summary>
		event EventHandler<ConnectionProgressEventArgs> ConnectionProgressUpdated;

        /// <summary>
        /// Transport holds information about the communication channel to use.
        /// </summary>
        ITransportFactory TransportFactory { get; }

        /// <summary>
        /// Connection context enables a connection aware transport creation. A connection context might
        /// wait until connection endpoints have been restablished before they are returned via method TransportFactory.
        /// </summary>
        IConnectionContext ConnectionContext { get; }
    }
}
