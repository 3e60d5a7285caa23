namespace Telbezo.Palplus.Integration.Driver.Implementation.Apps.Versioning
{
    using Telbezo.Palplus.Integration.Driver.Apps.Versioning;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// Desktop application installation wrapper class for frimware versions 3.x.x and older.
    /// </summary>
    public class Sdk3AndOlderDesktopApplicationInstallation : IDesktopApplicationInstallation
    {
        /// <summary>
        /// Gets or sets the product version of the installed desktop application.
        /// </summary>
        /// <value>The product version.</value>
        public PalVersion ProductVersion { get; set; }

        /// <summary>
        /// Has the same display name as the SDK 4 wrapper. Consumers can tell the two apart only by
        /// type or version.
        /// </summary>
        public string Name => "Desktop Applications";

        /// <summary>
        /// Gets or sets the installation path of the desktop application.
        /// </summary>
        /// <value>The installation path.</value>
        public string InstallationPath { get; set; }

        /// <summary>
        /// Unlike the SDK 4 wrapper, this has no null guard, so ProductVersion must be set before
        /// this is read.
        /// </summary>
        public string VersionString => ProductVersion.ToString();

        /// <summary>
        /// Double dispatch: passing this selects the SDK 3 overload on the checker.
        /// </summary>
        public bool CheckCompatibility(ICompatibilityChecker compatibilityChecker) => compatibilityChecker.Check(this);

        public bool CheckExactMatch(ICompatibilityChecker compatibilityChecker) => compatibilityChecker.CheckForExactMatch(this);

        public override string ToString()
        {
            return $"[{ProductVersion}] at {InstallationPath}";
        }
    }
}
