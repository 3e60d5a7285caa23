namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Transport protocol used for communication.
    /// </summary>
    public enum TransportProtocol
    {
        /// <summary>
        /// HTTP transport.
        /// </summary>
        Http,

        /// <summary>
        /// Net.TCP transport.
        /// </summary>
        NetTcp,

        /// <summary>
        /// Plain SOAP over HTTP; each request carries the client id in a message header.
        /// </summary>
        Soap,

        /// <summary>
        /// The transport the machine service uses by default (HTTP on port 64000, as for a
        /// <see cref="PalRemoteAddress"/> without a scheme).
        /// </summary>
        ServiceProperty
    }
}
