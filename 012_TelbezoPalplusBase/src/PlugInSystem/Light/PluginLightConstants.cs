#region

using System.Net;

#endregion

namespace Telbezo.Palplus.Base.PlugInSystem.Light
{
    /// <summary>
    /// Defaults for a newly configured light adapter. The parsed IPAddress fields are built from
    /// the text fields just above them.
    /// </summary>
    public static class PluginLightConstants
    {
        /// <summary>
        /// Default Port of an adapter: 
        /// <value>64001</value>
        /// </summary>
        public static readonly int DefaultAdapterPort = 64001;

        /// <summary>
        /// Default Address, e.g <code>192.168.99.241</code>
        /// </summary>
        public static readonly string DefaultAdapterAddressText = "192.168.99.241";

        /// <summary>
        /// The text field is declared first, so static initialization order guarantees it is set
        /// before this parse runs.
        /// </summary>
        public static readonly IPAddress DefaultAdapterAddress = IPAddress.Parse(DefaultAdapterAddressText);

        /// <summary>
        /// Default <code>255.255.255.0</code>
        /// </summary>
        public static readonly string DefaultAdapterSubnetMaskText = "255.255.255.0";
        public static readonly IPAddress DefaultAdapterSubnetMask = IPAddress.Parse(DefaultAdapterSubnetMaskText);
    }
}
