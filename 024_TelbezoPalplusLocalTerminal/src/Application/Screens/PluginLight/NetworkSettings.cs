using System.Net;
using Telbezo.Palplus.Base.PlugInSystem.Light;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    /// <summary>
    /// Extension class of the <see cref="Telbezo.Palplus.PalPlusApi.SystemSettings.NetworkSettings"/>, to add specific 
    /// field for the plugin Light management
    /// </summary>
    public class NetworkSettings : Telbezo.Palplus.PalPlusApi.SystemSettings.NetworkSettings
    {
        private int _tcpPort;

        /// <summary>
        /// ctor
        /// </summary>
        public NetworkSettings()
        {
            // Every new instance starts from the plugin Light factory defaults for address, port
            // and mask, so a fresh settings screen never shows empty fields.
            IPAddress = PluginLightConstants.DefaultAdapterAddress;
            TCPPort = PluginLightConstants.DefaultAdapterPort;
            SubnetMask = PluginLightConstants.DefaultAdapterSubnetMask;
            // The gateway defaults to IPAddress.None rather than an address, so a new adapter
            // starts without a default gateway until one is entered.
            DefaultGateway = System.Net.IPAddress.None;
        }
        
        /// <summary>
        /// The Adapter TCP port
        /// </summary>
        /// <summary>
        /// Gets or sets whether the adapter takes its address from DHCP.
        /// </summary>
        public bool UseDHCP { get; set; }

        /// <summary>
        /// Gets or sets the adapter's MAC address.
        /// </summary>
        public string MacAddress { get; set; }

        public int TCPPort
        {
            get
            {
                return _tcpPort;
            }
            set
            {
                _tcpPort = value;
            }
        }
    }
}
