/*
 * Compares configurations and returns their differences as IDiffObject items. Streams and exchange
 * packages each get two overloads. One compares two given configurations, and the other compares
 * one against the current configuration, with the flag saying whether the current one is the
 * reference.
 */
using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;


namespace Telbezo.Palplus.Integration.Driver
{
    public interface IPalPlusCompareConfigurationService
    {
        IEnumerable<IDiffObject> CompareConfigurations(Stream configuration1, Stream configuration2);
        IEnumerable<IDiffObject> CompareConfigurations(Stream otherConfiguration, bool isCurrentConfigurationReference);
        IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage exchangeDataPackage, ExchangeDataPackage exchangeDataPackage2);
        IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage otherExchangeDataPackage, bool isCurrentConfigurationReference);
    }
}
