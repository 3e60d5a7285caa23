using System.Net;
using System.Net.Sockets;

namespace Telbezo.Tests.Shared
{
    /// <summary>
    /// Ports on 127.0.0.1 for the tests that start the instrument stand-in or a transfer endpoint.
    /// </summary>
    internal static class Ports
    {
        /// <summary>A port that no listener holds at the moment.</summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
