using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Driver-side copy of a remote address (host, port, transport protocol), e.g. the routing host
    /// or the instrument the driver is connected to.
    /// </summary>
    public class RemoteAddress
    {
        internal RemoteAddress(PalRemoteAddress address)
        {
            Host = address.Host;
            Port = address.Port;
            TransportProtocol = address.TransportProtocol.ToString();
        }

        public string Host { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// Name of the transport protocol, e.g. "NetTcp" or "Http".
        /// </summary>
        public string TransportProtocol { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}://{1}:{2}", TransportProtocol, Host, Port);
        }
    }
}
