/*
 * Compares installations against its VersionString. It has one overload per installation kind, the
 * SDK3-and-older one and the SDK4-and-newer one, for both the compatibility check and the
 * exact-match check.
 */
using Telbezo.Palplus.Integration.Driver.Implementation.Apps.Versioning;

namespace Telbezo.Palplus.Integration.Driver.Apps.Versioning
{
    public interface ICompatibilityChecker
    {
        string            VersionString { get; }
        bool              Check(Sdk3AndOlderDesktopApplicationInstallation installation);
        bool              Check(Sdk4AndNewerDesktopApplicationInstallation installation);
        bool              CheckForExactMatch(Sdk3AndOlderDesktopApplicationInstallation installation);
        bool              CheckForExactMatch(Sdk4AndNewerDesktopApplicationInstallation installation);
    }
}
