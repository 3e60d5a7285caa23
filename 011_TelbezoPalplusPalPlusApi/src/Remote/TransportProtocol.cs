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
        NetTcp
    }
}
