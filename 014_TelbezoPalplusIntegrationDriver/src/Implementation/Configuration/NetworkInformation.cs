/*
 * Holds a device's network address and DNS settings as plain values that only code in this
 * assembly can set. The System.ComponentModel attributes label and describe each property for
 * property-grid style displays, and group them into an Address category and a DNS category.
 */
using System.ComponentModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
	internal class NetworkInformation : Telbezo.Palplus.Integration.Driver.INetworkInformation
	{



		/// <summary>
		/// Addresses are kept as plain strings and nothing here checks their format. UseDHCP is
		/// stored beside them and does not clear or change them.
		/// </summary>
		[Category("Address")]
		[DisplayName("Use DHCP")]
		[Description("Obtain an IP address automatically.")]
		public bool UseDHCP { get; internal set; }
		[Category("Address")]
		[DisplayName("IP Address")]
		public string IPAddress { get; internal set; }
		[Category("Address")]
		[DisplayName("Subnet Mask")]
		public string SubnetMask { get; internal set; }
		[Category("Address")]
		[DisplayName("Default Gateway")]
		public string DefaultGateway { get; internal set; }
		[Category("Address")]
		[DisplayName("MAC address")]
		[Description("Media Access Control address")]
		public string MacAddress { get; internal set;}



		[Category("Dynamic Name Server")]
		[DisplayName("Preferred DNS Server")]
		public string NameServer1 { get; internal set; }
		[Category("Dynamic Name Server")]
		[DisplayName("Alternate DNS Server")]
		public string NameServer2 { get; internal set; }
		[Category("Dynamic Name Server")]
		[DisplayName("Use dynamic Nameserver")]
		[Description("Obtain DNS Server address automatically")]
		public bool UseDynamicNameservers { get; internal set; }

	}
}
