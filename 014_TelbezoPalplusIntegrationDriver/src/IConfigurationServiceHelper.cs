using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Helper;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Interface to access a number of configuration services.
    /// </summary>
    public interface IConfigurationServiceHelper
    {
        /// <summary>
        /// Returns a helper object for compare two configurations .
        /// </summary>
        /// <returns>A interface to access a number of configuration services.</returns>
        CompareConfigurationHelper GetCompareConfigurationHelper();
    }

    /// <summary>
    /// Class Extension for PalPlusDriver to get a IPalPlusDriverHelper.
    /// </summary>
    public static class ConfigurationServiceHelperExtension
    {
        /// <summary>
        /// Returns the ConfigurationServiceHelper associated with this PalPlusDriver.
        /// </summary>
        /// <param name="driver"></param>
        /// <returns>The ConfigurationServiceHelper</returns>
        public static IConfigurationServiceHelper GetConfigurationServiceHelper(this IPalPlusDriver driver)
        {
            // Casts without checking, so a driver that is not a PalPlusDriver throws
            // InvalidCastException, and null throws NullReferenceException.
            return ((PalPlusDriver)driver).ConfigurationServiceHelper;
        }
    }
}
