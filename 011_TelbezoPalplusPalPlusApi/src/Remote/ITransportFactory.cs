using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Enables creation of message bindings to use in communication with pn API service host.
    /// </summary>
	public interface ITransportFactory
	{
		/// <summary>
		/// Returns true if the communication endpoint supports callbacks.
		/// </summary>
		bool SupportsCallback { get; }

		/// <summary>
		/// Returns true if the communication endpoint supports true sessions/connections.
		/// </summary>
		bool SupportsSession { get; }

		/// <summary>
		/// Creates endpoint address from host name, port and path given.
		/// </summary>
		/// <param name="host">Host to use.</param>
		/// <param name="port">Port to use.</param>
		/// <param name="path">Path to use.</param>
		/// <returns>Returns proper endpoint according to transport type.</returns>
		Uri GetEndpointUri(string host, int port, string path);

		/// <summary>
		/// Create communication endpoint using a security identifier.
		/// </summary>
		/// <returns>Binding to use.</returns>
		Binding CreateBinding();

		/// <summary>
		/// Returns the transport protocol for communication.
		/// </summary>
		TransportProtocol TransportProtocol { get; }
	}
}
