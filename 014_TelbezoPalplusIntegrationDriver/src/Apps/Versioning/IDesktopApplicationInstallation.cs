/*
 * Describes an installed desktop app by name, path and version, and checks it against a supplied
 * ICompatibilityChecker.
 */
namespace Telbezo.Palplus.Integration.Driver.Apps.Versioning
{
    public interface IDesktopApplicationInstallation
    {
        string Name { get; }
        string InstallationPath { get; }

        string VersionString { get; }
        bool CheckCompatibility(ICompatibilityChecker compatibilityChecker);
        bool CheckExactMatch(ICompatibilityChecker compatibilityChecker);
    }
}
