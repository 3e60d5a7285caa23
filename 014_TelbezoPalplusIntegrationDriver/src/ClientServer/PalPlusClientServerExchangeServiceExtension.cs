/*
 * Extension methods on IServiceLocator that fetch the client-side and server-side PalPlus exchange
 * services by resolving each interface type through the locator's generic GetService call.
 */
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.ClientServer
{
	public static class PalPlusClientServerExchangeServiceExtension
	{
		public static IPalPlusClientExchangeService GetClientExchangeService(this IServiceLocator locator)
		{
			return locator.GetService<IPalPlusClientExchangeService>();
		}

		public static IPalPlusServerExchangeService GetServerExchangeService(this IServiceLocator locator)
		{
			return locator.GetService<IPalPlusServerExchangeService>();
		}
	}
}
