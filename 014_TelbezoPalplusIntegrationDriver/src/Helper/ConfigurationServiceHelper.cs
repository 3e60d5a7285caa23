/*
 * Gives code holding an IPalPlusDriver a factory for CompareConfigurationHelper instances bound to
 * that driver.
 */
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Implementation;
using System;

namespace Telbezo.Palplus.Integration.Driver.Helper
{
    public class ConfigurationServiceHelper : IConfigurationServiceHelper
    {
        private PalPlusDriver _driver;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="driver"></param>
        public ConfigurationServiceHelper(IPalPlusDriver driver)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            // The cast requires the concrete PalPlusDriver and throws InvalidCastException
            // otherwise. Every helper created later shares this driver.
            this._driver = (PalPlusDriver)driver;
        }

        /// <summary>
        /// Returns a helper object for compare two configurations .
        /// </summary>
        /// <returns></returns>
        public CompareConfigurationHelper GetCompareConfigurationHelper() => new CompareConfigurationHelper(this._driver);
    }
}
