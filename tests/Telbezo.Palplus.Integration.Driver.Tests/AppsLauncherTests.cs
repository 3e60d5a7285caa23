using System.IO;
using Telbezo.Palplus.Integration.Driver.Apps;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// The apps launcher of the driver finds the terminal and checks installations against the
    /// firmware of the simulated machine.
    /// </summary>
    public class AppsLauncherTests
    {
        [Fact]
        public void FindsTheTerminalAndChecksTheInstallationsAgainstTheFirmware()
        {
            // The terminal (024) as the solution builds it, beside the tests.
            var terminalFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(AppsLauncherTests).Assembly.CodeBase).LocalPath),
                "..", "..", "..", "..", "..", "024_TelbezoPalplusLocalTerminal", "bin", "Debug", "net48"));
            Assert.True(File.Exists(Path.Combine(terminalFolder, "Telbezo.Palplus.LocalTerminal.exe")), terminalFolder);

            using (var driver = Drivers.CreateSimulation())
            {
                var apps = driver.Services.GetAppsService();
                Assert.False(apps.IsAppAvailable("Telbezo.Palplus.LocalTerminal"));
                apps.AddLookupSearchPath(terminalFolder);
                Assert.True(apps.IsAppAvailable("Telbezo.Palplus.LocalTerminal"));

                string info;
                Assert.False(apps.CheckCompatibility(out info));
                Assert.Contains("2.4.0", info);
            }
        }
    }
}
