namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps.Versioning
{
    using System;

    using Telbezo.Palplus.Integration.Driver.Apps.Versioning;

    /// <summary>
    /// Compatibility checker for installed desktop applications using a firmware version of 4.x.x
    /// </summary>
    internal class Fw4AndNewerCompatibilityChecker : ICompatibilityChecker
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Fw4AndNewerCompatibilityChecker"/> class.
        /// </summary>
        /// <param name="fwAssemblyVersion">Version of the firmware assembly.</param>
        public Fw4AndNewerCompatibilityChecker(Version fwAssemblyVersion)
        {
            // Keeps the full version, because exact matching compares all of its components.
            FwAssemblyVersion = fwAssemblyVersion;
            VersionString = fwAssemblyVersion.ToString();
        }

        public Version FwAssemblyVersion { get; }
        public string VersionString { get; }

        /// <summary>
        /// Firmware 4 and newer never accepts an installation from SDK 3 or older.
        /// </summary>
        public bool Check(Sdk3AndOlderDesktopApplicationInstallation installation) => false;

        public bool Check(Sdk4AndNewerDesktopApplicationInstallation installation)
        {
            return installation.AssemblyVersion.Major == FwAssemblyVersion.Major
                   && installation.AssemblyVersion.Minor == FwAssemblyVersion.Minor;
        }

        public bool CheckForExactMatch(Sdk3AndOlderDesktopApplicationInstallation installation) => false;

        /// <summary>
        /// Uses Version equality, so every component the version defines must be equal.
        /// </summary>
        public bool CheckForExactMatch(Sdk4AndNewerDesktopApplicationInstallation installation)
        {
            return installation.AssemblyVersion == FwAssemblyVersion;
        }
    }
}
