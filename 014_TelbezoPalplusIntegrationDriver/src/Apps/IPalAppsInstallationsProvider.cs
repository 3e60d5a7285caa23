/*
 * Supplies desktop app installations in two sets: the installed apps and the apps that are not
 * tied to a specific version.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Apps.Versioning;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    public interface IPalAppsInstallationsProvider
    {
        IEnumerable<IDesktopApplicationInstallation> GetInstalledDesktopApps();
        IEnumerable<IDesktopApplicationInstallation> GetVersionUnspecificApps();
    }
}
