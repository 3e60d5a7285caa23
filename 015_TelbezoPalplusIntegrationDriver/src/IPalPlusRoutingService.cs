using Telbezo.Palplus.Integration.Driver.DataExchange;
using System.Net;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Startup binds to the driver endpoint and Shutdown stops the service. IsRunning tells which
    /// applies. The second Startup overload also takes legacyIpAddressAnyMode. GetHostAddress
    /// describes only the local host.
    /// </summary>
    public interface IPalPlusRoutingService
    {
        /// <summary>
        /// Indoicates wheter the routing has been started or not.
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Starts the pal plus routing service.
        /// </summary>
        /// <param name="driverEndpoint"></param>
        void Startup(IPEndPoint driverEndpoint);

        /// <summary>
        /// Starts the pal plus routing service.
        /// </summary>
        /// <param name="driverEndpoint"></param>
        void Startup(IPEndPoint driverEndpoint, bool legacyIpAddressAnyMode);

        /// <summary>
        /// Builds and returns a local remote address.
        /// The remote address contains information about the local host (disregarding network-fallback issues).
        /// </summary>
        /// <returns>RemoteAddress containing the information about the local host.</returns>
        RemoteAddress GetHostAddress();

        /// <summary>
        /// Stops the service.
        /// </summary>
        void Shutdown();
    }
}
