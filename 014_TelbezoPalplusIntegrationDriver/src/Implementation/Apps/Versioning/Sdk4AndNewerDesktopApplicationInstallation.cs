namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps.Versioning
{
    using System;

    using Telbezo.Palplus.Integration.Driver.Apps.Versioning;

    /// <summary>
    /// Desktop application installation wrapper class for frimware versions 4.x.x and newer.
    /// </summary>
    public class Sdk4AndNewerDesktopApplicationInstallation : IDesktopApplicationInstallation
    {
        /// <summary>
        /// Gets or sets the dll assembly version of the installed desktop application.
        /// </summary>
        /// <value>The assembly version.</value>
        public Version AssemblyVersion { get; set; }

        /// <summary>
        /// Has the same display name as the SDK 3 wrapper.
        /// </summary>
        public string Name => "Desktop Applications";

        /// <summary>
        /// Gets or sets the installation path of the desktop application.
        /// </summary>
        /// <value>The installation path.</value>
        public string InstallationPath { get; set; }

        /// <summary>
        /// Yields an empty string when no assembly version has been set, instead of throwing.
        /// </summary>
        public string VersionString => AssemblyVersion != null ? AssemblyVersion.ToString() : string.Empty;

        /// <summary>
        /// Double dispatch: passing this selects the SDK 4 overload on the checker.
        /// </summary>
        public bool CheckCompatibility(ICompatibilityChecker compatibilityChecker) => compatibilityChecker.Check(this);

        public bool CheckExactMatch(ICompatibilityChecker compatibilityChecker) => compatibilityChecker.CheckForExactMatch(this);

        public override string ToString()
        {
            return $"[{AssemblyVersion}] at {InstallationPath}";
        }
    }
}
