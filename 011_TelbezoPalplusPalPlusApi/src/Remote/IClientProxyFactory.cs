/*
 * Creates client proxies of type T, optionally bound to an explicit WCF endpoint address.
 */
using System.ServiceModel;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal interface IClientProxyFactory<T>
    {
        T CreateProxy();

        T CreateProxy(EndpointAddress endpointAddress);
    }
}
