using System;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
	/// <summary>
	/// Provides the routing management interface for internal router.
	/// </summary>
	public interface IRoutingController
	{
		/// <summary>
		/// Returns the unique client identifier.
		/// </summary>
		Guid ClientId { get; }

        /// <summary>
        /// Provides access to current client connection state.
        /// </summary>
        Remote.ConnectionState ConnectionState { get; }

        /// <summary>
        /// Validates if the client is allowed to access maintenance resources. 
        /// </summary>
        /// <param name="lockAccess"></param>
        /// <returns>True if maintenance resource may be acessed, otherwise false</returns>
        bool AllowMaintenanceAccess(bool lockAccess);

        /// <summary>
        /// Returns the transport used in incoming (server) communication channel.
        /// </summary>
        Remote.ITransportFactory GetIncomingTransport();

        /// <summary>
        /// Returns the transport used in outgoing (client) communication channel.
        /// </summary>
        Remote.ITransportFactory GetOutgoingTransport();
	}
}
