using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Telbezo.Palplus.Integration.Driver.Helpers
{
    /// <summary>
    /// Names and addresses of the local machine, as published to routing clients and shown in
    /// client names.
    /// </summary>
    internal static class NetworkHelper
    {
        /// <summary>
        /// The DNS host name of the local machine, or null when it cannot be read.
        /// </summary>
        internal static string GetHostName()
        {
            try
            {
                return Dns.GetHostName();
            }
            catch (SocketException)
            {
                return null;
            }
        }

        /// <summary>
        /// The first IPv4 address of an active, non-loopback network interface; null when there is
        /// none.
        /// </summary>
        internal static IPAddress GetLocalIPAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(networkInterface => networkInterface.OperationalStatus == OperationalStatus.Up
                                           && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(networkInterface => networkInterface.GetIPProperties().UnicastAddresses)
                .Select(unicastAddress => unicastAddress.Address)
                .FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
        }
    }
}
