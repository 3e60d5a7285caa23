/*
 * Read-only view of a network setup: a DHCP or fixed address, subnet mask, gateway, two name
 * servers or dynamic ones, and the MAC address. Every member is a getter only.
 */
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation;
using ProtocolFeatures = Telbezo.Palplus.PalPlusApi.ProtocolFeatures;

namespace Telbezo.Palplus.Integration.Driver
{
    public interface INetworkInformation
    {
        bool UseDHCP { get; }
        string IPAddress { get; }
        string SubnetMask { get; }
        string DefaultGateway { get; }
        string NameServer1 { get; }
        string NameServer2 { get; }
        bool UseDynamicNameservers { get; }
        string MacAddress { get; }
    }
}
