using System.Linq;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Scheduled;


namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// A static extension class for internal init of the <see cref="IPalPlusAppsLauncherService"/>
    /// </summary>
    public static class PalPlusAppsLauncherServiceExtension
    {
        /// <summary>
        /// Gets the <see cref="IPalPlusAppsLauncherService"/> from a service locator
        /// </summary>
        /// <param name="locator">The locator from which to get the IPalPlusAppsLauncherService</param>
        /// <returns>The <see cref="IPalPlusAppsLauncherService"/> of the service locator</returns>
        public static IPalPlusAppsLauncherService GetAppsService(this IServiceLocator locator)
        {
            // Returns whatever the locator provides for this service type; this extension adds no
            // checks of its own.
            return locator.GetService<IPalPlusAppsLauncherService>();
        }
    }
}
