/*
 * Provides the driver's configuration comparison as a service: every overload passes its arguments
 * unchanged to a CompareConfigurationHelper created for the same driver. Two of the overloads take
 * raw streams and two take exchange data packages. In each form, one overload compares two given
 * configurations and the other compares one given configuration with the configuration of the
 * current connection. The differences come back as the helper returns them.
 */
using System.Collections.Generic;
using System.IO;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Helper;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Compare
{
    /// <summary>
    /// The driver's compare service: compares two configurations, or one against the configuration
    /// of the active connection, through the CompareConfigurationHelper.
    /// </summary>
    internal class PalPlusCompareConfigurationService : ServiceBase, IPalPlusCompareConfigurationService
    {
        /// <summary>
        /// Created once in the constructor and shared by all overloads, so every comparison runs
        /// against the same driver.
        /// </summary>
        private readonly CompareConfigurationHelper _compareConfigurationHelper;

        internal PalPlusCompareConfigurationService(PalPlusDriver driver)
            : base(driver)
        {
            _compareConfigurationHelper = new CompareConfigurationHelper(driver);
        }

        public IEnumerable<IDiffObject> CompareConfigurations(Stream configuration1, Stream configuration2)
        {
            return _compareConfigurationHelper.CompareConfigurations(configuration1, configuration2);
        }

        public IEnumerable<IDiffObject> CompareConfigurations(Stream otherConfiguration, bool isCurrentConfigurationReference)
        {
            // The flag is passed through unchanged; this service gives it no meaning of its own.
            return _compareConfigurationHelper.CompareConfigurations(otherConfiguration, isCurrentConfigurationReference);
        }

        public IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage exchangeDataPackage, ExchangeDataPackage exchangeDataPackage2)
        {
            return _compareConfigurationHelper.CompareConfigurations(exchangeDataPackage, exchangeDataPackage2);
        }

        public IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage otherExchangeDataPackage, bool isCurrentConfigurationReference)
        {
            return _compareConfigurationHelper.CompareConfigurations(otherExchangeDataPackage, isCurrentConfigurationReference);
        }
    }
}
