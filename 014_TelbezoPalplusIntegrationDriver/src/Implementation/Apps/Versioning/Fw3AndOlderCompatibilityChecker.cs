/*
 * Decides whether an installed desktop application fits firmware 3.x or older by comparing product
 * versions. Only Sdk3-style installations can match; both overloads for Sdk4 installations return
 * false.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps.Versioning
{
    using Telbezo.Palplus.Integration.Driver.Apps.Versioning;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Compatibility checker for installed desktop applications using a firmware version of 3.x.x and older
    /// </summary>
    internal class Fw3AndOlderCompatibilityChecker : ICompatibilityChecker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Fw3AndOlderCompatibilityChecker"/> class.
        /// </summary>
        /// <param name="fwProductVersion">The firmware product version.</param>
        public Fw3AndOlderCompatibilityChecker(PalVersion fwProductVersion)
        {
            FwProductVersion = fwProductVersion;
            VersionString = fwProductVersion.ToString();
        }

        public PalVersion FwProductVersion { get; }
        public string VersionString { get; }

        /// <summary>
        /// Compatibility ignores build and revision: firmware 3.2.5 accepts an installation of
        /// 3.2.0 or 3.2.9 but not 3.3.0.
        /// </summary>
        public bool Check(Sdk3AndOlderDesktopApplicationInstallation installation) => FwProductVersion.Version.Major == installation.ProductVersion.Version.Major &&
                                                                                      FwProductVersion.Version.Minor == installation.ProductVersion.Version.Minor;

        public bool Check(Sdk4AndNewerDesktopApplicationInstallation installation) => false;

        public bool CheckForExactMatch(Sdk3AndOlderDesktopApplicationInstallation installation)
        {
            // Build is compared only when both versions are released; otherwise the exact match
            // falls back to major and minor. For example, 3.2.5 against a released 3.2.7 fails
            // here but passes if either side is unreleased. Revision is never compared.
            if (installation.ProductVersion.IsReleasedVersion && FwProductVersion.IsReleasedVersion)
            {
                return FwProductVersion.Version.Major == installation.ProductVersion.Version.Major &&
                       FwProductVersion.Version.Minor == installation.ProductVersion.Version.Minor &&
                       FwProductVersion.Version.Build == installation.ProductVersion.Version.Build;
            }
            return Check(installation);
        }

        public bool CheckForExactMatch(Sdk4AndNewerDesktopApplicationInstallation installation) => false;
    }
}
