/*
 * Builds lists of differences between PalPlus configurations by turning each side into a stream
 * and handing both streams to CompareModulesHelper. The two methods that take one package or
 * stream compare it against the connected driver. They read the live configuration through the
 * offline configuration service, snapshot it into memory and use the flag to decide which side
 * goes first. The two methods that take two inputs need no connection and pass the second input
 * first. Each call creates its own CompareModulesHelper and disposes it once the result list is
 * built.
 */
using Telbezo.Palplus.PalPlusApi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    /// <summary>
    /// Helper for compare two Configurations.
    /// </summary>
    public class CompareConfigurationHelper
    {
        // _driver contains the PalPlusDriver.
        private readonly PalPlusDriver _driver;

        /// <summary>
        /// The cast requires the concrete PalPlusDriver and throws InvalidCastException for any
        /// other implementation. IsConnected and Services are read from this driver on every
        /// comparison.
        /// </summary>
        internal CompareConfigurationHelper(IPalPlusDriver driver)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            _driver = (PalPlusDriver)driver;
        }

        /// <summary>
        /// Compare the current driver instance with an other configuration package.
        /// </summary>
        /// <param name="otherExchangeDataPackage"></param>
        /// <param name="isCurrentConfigurationReference"></param>
        /// <returns>Enumeration of IDiffObject which describes the differences.</returns>
        public IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage otherExchangeDataPackage, bool isCurrentConfigurationReference)
        {
            if (otherExchangeDataPackage == null) throw new ArgumentNullException("otherExchangeDataPackage");
            // Without a connection an empty list comes back, so an empty result can mean either no
            // differences or no connection.
            if (!_driver.IsConnected)
            {
                var isconnectedList = new List<IDiffObject>();
                return isconnectedList;

            }
            // Convert the parameter to streams.
            var configuration2 = new MemoryStream(otherExchangeDataPackage.ToByteArray());

            // Variables for Instanzes.
            CompareModulesHelper compareModulesHelper = null;
            IEnumerable<IDiffObject> configurationResultEnumerable = null;

            // Get a deep copy of the current configuration.
            MemoryStream deepCopyCurrentConfiguration = new MemoryStream();
            IPalPlusOfflineConfigurationService paflinconfiguration = _driver.Services.GetService<IPalPlusOfflineConfigurationService>();
            // The connected configuration is loaded into the service before it is written out, so
            // the snapshot reflects the running system.
            paflinconfiguration.ReadConfigurationFromActiveConnection();
            paflinconfiguration.WriteConfiguration(deepCopyCurrentConfiguration);
            // ToArray copies the whole written buffer regardless of position, and the new stream
            // starts at position 0, so the comparer reads the full snapshot.
            var configuration1 = new MemoryStream(deepCopyCurrentConfiguration.ToArray());

            // Compare configurations
            compareModulesHelper = new CompareModulesHelper(_driver);
            // With the flag false, the current configuration is first and the package second.
            // CompareModules reports modules found only in the second argument as Removed and
            // those only in the first as Added, so a module present only in the package comes out
            // as Removed. Passing true as the last argument makes both sides, including the
            // snapshot, parse as exchange packages.
            if (!isCurrentConfigurationReference)
                configurationResultEnumerable = compareModulesHelper.CompareConfigurations(configuration1, configuration2, true);
            else
                configurationResultEnumerable = compareModulesHelper.CompareConfigurations(configuration2, configuration1, true);


            // Dispose(true) disposes only the helper's driver for configuration 2 and leaves its
            // _driver1 set. The returned list is already complete, so it stays usable afterwards.
            compareModulesHelper.Dispose(true);

            return configurationResultEnumerable;
        }


        /// <summary>
        /// Compares two packages without touching the driver. Works whether or not a connection
        /// exists.
        /// </summary>
        public IEnumerable<IDiffObject> CompareConfigurations(ExchangeDataPackage exchangeDataPackage, ExchangeDataPackage exchangeDataPackage2)
        {
            if (exchangeDataPackage == null) throw new ArgumentNullException("exchangeDataPackage");
            if (exchangeDataPackage2 == null) throw new ArgumentNullException("exchangeDataPackage2");
            var stream = new MemoryStream(exchangeDataPackage.ToByteArray());
            var stream2 = new MemoryStream(exchangeDataPackage2.ToByteArray());
            var configObjectsHelper = new CompareModulesHelper();
            // The second package is passed first, so a module only in exchangeDataPackage2 is
            // reported Removed and one only in exchangeDataPackage is Added.
            var result = configObjectsHelper.CompareConfigurations(stream2, stream, true);
            // Dispose() releases the drivers built for both packages. The result is a filled list
            // and does not depend on them.
            configObjectsHelper.Dispose();
            return result;
        }

        /// <summary>
        /// Compare the current driver instance with an other configuration description.
        /// </summary>
        /// <param name="otherConfiguration"></param>
        /// <param name="isCurrentConfigurationReference"></param>
        /// <returns>Enumeration of IDiffObject which describes the differences.</returns>
        public IEnumerable<IDiffObject> CompareConfigurations(Stream otherConfiguration, bool isCurrentConfigurationReference)
        {
            if (otherConfiguration == null) throw new ArgumentNullException("otherConfiguration");
            if (!_driver.IsConnected)
            {
                var isconnectedList = new List<IDiffObject>();
                return isconnectedList;

            }
            // Variables for Instanzes.
            CompareModulesHelper compareModulesHelper = null;
            IEnumerable<IDiffObject> configurationResultEnumerable = null;

            // Get a deep copy of the current configuration.
            MemoryStream deepCopyCurrentConfiguration = new MemoryStream();
            // Same snapshot steps as the package overload: load from the connection, write to
            // memory, then re-wrap the bytes at position 0.
            IPalPlusOfflineConfigurationService paflinconfiguration = _driver.Services.GetService<IPalPlusOfflineConfigurationService>();
            paflinconfiguration.ReadConfigurationFromActiveConnection();
            paflinconfiguration.WriteConfiguration(deepCopyCurrentConfiguration);
            var deepCopyCurrentConfiguration1 = new MemoryStream(deepCopyCurrentConfiguration.ToArray());

            // Compare configurations
            compareModulesHelper = new CompareModulesHelper(_driver);
            // Here the last argument is false, so both the snapshot and otherConfiguration are
            // loaded as plain configuration streams rather than exchange packages. The flag swaps
            // sides exactly as in the package overload.
            if (!isCurrentConfigurationReference)
                configurationResultEnumerable = compareModulesHelper.CompareConfigurations(deepCopyCurrentConfiguration1, otherConfiguration, false);
            else
                configurationResultEnumerable = compareModulesHelper.CompareConfigurations(otherConfiguration, deepCopyCurrentConfiguration1, false);

            compareModulesHelper.Dispose(true);

            return configurationResultEnumerable;
        }

        /// <summary>
        /// Compares two plain configuration streams with no connection needed; configuration2
        /// becomes the helper's first side.
        /// </summary>
        public IEnumerable<IDiffObject> CompareConfigurations(Stream configuration1, Stream configuration2)
        {
            if (configuration1 == null) throw new ArgumentNullException("configuration1");
            if (configuration2 == null) throw new ArgumentNullException("configuration2");
            var configObjectsHelper = new CompareModulesHelper();
            var result = configObjectsHelper.CompareConfigurations(configuration2, configuration1, false);
            configObjectsHelper.Dispose();
            return result;
        }
    }
}
