using Telbezo.Palplus.Integration.Driver.DataExchange;
using System;
using System.Collections.Generic;
using System.IO;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Provides remote connect features for client role parent context like GC1, GC2 respective LC1, LC2
    /// a client of terminal or panel or an user interface.
    /// </summary>
    public interface IRemoteService: IDisposable
    {
        /// <summary>
        /// The event occurs once in each progress step on connection of a target host.
        /// </summary>
        event EventHandler<ConnectionProgressArgs> ConnectionProgress;

        /// <summary>
        /// Probes a host for a role before connecting. The string and explicit-port overloads are
        /// alternatives to this ClientRole form.
        /// </summary>
        bool CheckAvailability(string host, ClientRole role);

        bool CheckAvailability(string host, string role);

        /// <summary>
        /// Only this overload takes an explicit port and returns descriptive text through
        /// information.
        /// </summary>
        bool CheckAvailability(string host, int port, string role, out string information);

        /// <summary>
        /// Connects the instrument. Use first connect mode (hosts search is depending of the connect mode) 
        /// </summary>
        /// <param name="instrumentHost">Host address or name of the instrument</param>
        bool PreConnect(string host);

        /// <summary>
        /// Preconnect possible without user interaction if whole data are in exchange data package
        /// Mode and ClientRole do not need to be set. Remote checks ConnectionMode, ConnectionReason and ClientRole which must set in data package.
        /// </summary>
        /// <param name="clientConfiguration">The configuration data.</param>
        bool PreConnect(ExchangeDataPackage clientConfiguration);

        /// <summary>
        /// Connects the instrument.
        /// </summary>
        /// <param name="configurationStream">The configuration data stream.</param>
        bool PreConnect(Stream configurationStream);

        /// <summary>
        /// Connects the instrument. Use first connect mode (hosts search is depending of the connect mode) 
        /// </summary>
        /// <param name="instrumentHost">Host address or name of the instrument</param>
        void Connect(string instrumentHost);

        /// <summary>
        /// String-role form of Connect. The ClientRole overloads cover only GC1, GC2, LC1 and LC2.
        /// Other roles, such as the Panel named in the docs, need the string form.
        /// </summary>
        void Connect(string instrumentHost, string role);

        /// <summary>
        /// Connects the instrument. Use first connect mode (hosts search is depending of the connect mode) 
        /// </summary>
        /// <param name="instrumentHost">Host address or name of the instrument</param>
        /// <param name="role">Client role like Panel or GC...</param>
        void Connect(string instrumentHost, ClientRole role);

        /// <summary>
        /// instanceName matters for terminal clients and must be set, to a dummy value if nothing
        /// else applies.
        /// </summary>
        void Connect(string instrumentHost, string role, string instanceName);

        /// <summary>
        /// Connects the instrument. Use first connect mode (hosts search is depending of the connect mode) 
        /// </summary>
        /// <param name="instrumentHost">Host address or name of the instrument</param>
        /// <param name="role">Client role like Panel or GC...</param>
        /// <param name="instanceName">The instance name of the client. It is relevant for Terminal clients and must be set or a dummy value.</param>
        void Connect(string instrumentHost, ClientRole role, string instanceName);

        /// <summary>
        /// Connects the instrument.
        /// </summary>
        /// <param name="clientConfiguration">The configuration data.</param>
        void Connect(ExchangeDataPackage clientConfiguration);

        /// <summary>
        /// Gets the names of all instruments recently connected via remote.
        /// </summary>
        /// <returns>Returns a sequence of instrument names.</returns>
        IEnumerable<string> GetRecentlyConnectedInstruments();

        /// <summary>
        /// Gets the directory path where the configuration files of the recently connected instruments are stored.
        /// </summary>
        string RecentlyConnectedInstrumentFilesLocation { get; }

        /// <summary>
        /// Afterwards IsConnected is false, and ConnectedEndpointAddress and TargetHostAddress are
        /// documented to return null.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Gets a value true, if the remote connection to the target host is established.
        /// False, if there is no established connection.
        /// </summary>
        bool IsConnected { get; }
        
        /// <summary>
        /// Gets or sets a value indicating whether automatic reconnect is active.false, if there is no established connection.
        /// </summary>
        bool AutoReconnect { get; set; }

        /// <summary>
        /// Gets the connection address that is remote connected.
        /// If no remote connection is established so the return value is null.
        /// </summary>
        Uri ConnectedEndpointAddress { get; }

        /// <summary>
        /// Gets when a remote connection is active the name or IP adress of the remote connected target host.
        /// If no remote connection is established so the return value is null.
        /// </summary>
        string TargetHostAddress { get; }

        /// <summary>
        /// Gets the activated role as ClientRole type when remote connection is active on client side.
        /// If remote is active as target host, so the client role is set per default on GC Master.
        /// If no remote connection is established so the return value is not valid.
        /// </summary>
        string ClientRole { get; }
        bool ResetRobot();
    }
}
