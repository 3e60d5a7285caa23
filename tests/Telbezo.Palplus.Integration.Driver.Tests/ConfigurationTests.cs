/*
 * Reads the configuration of a driver from Drivers.CreateSimulation and checks what it reports.
 * This covers modules, the tray in TrayHolder1 and its vials, rack types, park stations, the
 * mounted tool, a teach point, child lookups, a stack's default device state, and network and
 * system information. It also sets a rack type, writes a backup, and edits an offline
 * configuration that is saved to a stream and read back. Each test makes and disposes its own
 * driver, so a change made in one test is not seen by another.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Telbezo.Palplus.Integration.Driver.Modules;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// The configuration the driver reads from the simulated machine, its backup and an
    /// offline configuration changed and saved.
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void ReadsModulesTraysVialsRackTypesParkStationsAndTools()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var configuration = driver.Services.GetConfigurationService();

                Assert.Contains(configuration.QueryModules(), m => m.Name == "RobotArmLeft");
                var tray = configuration.GetTraysForContainerName("TrayHolder1").Single();
                Assert.Equal("Tray1", tray.Name);
                // GetVialRange lists the tray's vials; the shipped machine has 54.
                Assert.Equal(54, configuration.GetVialRange(tray).Count());
                var vial = configuration.GetVial("TrayHolder1:Slot1:10");
                Assert.Equal(10, vial.Index);
                // Vials are addressed as holder:slot:index, and the vial after index 10 is index
                // 11.
                Assert.Equal(11, configuration.GetNextVial(vial).Index);
                Assert.Contains(configuration.GetRackTypes(), t => t.Name == "Rack54Type");
                Assert.Contains("ParkStation1", configuration.GetParkStationNames());
                Assert.Equal(2, configuration.GetParkSlotsForStationName("ParkStation1").Count());
                Assert.Equal("LS1", configuration.GetMountedToolForHead(PalPlusResourceType.LeftHead).Name);
                Assert.Contains(configuration.QueryModules<ITool>(), t => t.Name == "LS1");
                // Single requires exactly one teach point for this tray and the left head.
                var teachPoint = configuration.GetTeachPoints(tray, PalPlusResourceType.LeftHead).Single();
                Assert.Equal(120, teachPoint.X, 3);
            }
        }

        [Fact]
        public void LooksUpNeedleTypesAndGuidesAmongAModulesChildren()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var arm = driver.Services.GetConfigurationService().QueryModules().Single(m => m.Name == "RobotArmLeft");

                // Neither type is among the arm's children, so each lookup gives an empty sequence
                // rather than throwing.
                Assert.Empty(arm.GetChildObjects<NeedleType_120>());
                Assert.Empty(arm.GetChildObjects<NeedleGuideTypeMagnMw40mL>());
            }
        }

        [Fact]
        public void AStackWithNoStoredDeviceStateReportsStartup()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var stack = driver.Services.GetConfigurationService().QueryModules<Stack6DW>().Single();

                Assert.Null(stack.DeviceState);
                // With no stored DeviceState, DeviceState_Enum still yields Startup instead of
                // failing.
                Assert.Equal(Stack6DW.DeviceStateOptions.Startup, stack.DeviceState_Enum);
            }
        }

        [Fact]
        public void NetworkInformationAnswersOnTheFirstCall()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var network = driver.GetNetworkInformation();

                // Even on this first call to a new driver, the answer is complete: the loopback
                // address, and a name server equal to the text of IPAddress.None.
                Assert.Equal("127.0.0.1", network.IPAddress);
                Assert.Equal(IPAddress.None.ToString(), network.NameServer1);
            }
        }

        [Fact]
        public void TimeZoneRegionAndLanguageComeFromTheMachinesSettings()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                // SetSystemTimeZone returns true, and information read afterwards reports the new
                // zone.
                Assert.True(driver.GetSystemInformation().SetSystemTimeZone("Europe/Zurich", false));

                var information = driver.GetSystemInformation();
                Assert.Equal("Europe/Zurich", information.TimeZone);
                // Region and language are compared with the en-US display name the running
                // framework produces.
                Assert.Equal(CultureInfo.GetCultureInfo("en-US").DisplayName, information.Region);
                Assert.Equal(CultureInfo.GetCultureInfo("en-US").DisplayName, information.Language);
            }
        }

        [Fact]
        public void SetsTheRackTypeOfATraySlot()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var configuration = driver.Services.GetConfigurationService();
                var rackType = configuration.GetRackTypes().Single(t => t.Name == "Rack54Type");
                // Rack54Type has a single vial type, and that pair of rack and vial type is
                // applied to the tray slot.
                var vialType = configuration.GetRackVialTypes((IModule)rackType).Single();
                Assert.Equal("Vial2mL", vialType.Name);

                configuration.SetRackTypeOnTrayContainerSlot(configuration.GetTraysForContainerName("TrayHolder1").Single(), rackType, vialType);

                Assert.Equal(54, configuration.GetVialRange(configuration.GetTraysForContainerName("TrayHolder1").Single()).Count());
            }
        }

        [Fact]
        public void WritesABackup()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var backup = driver.Services.GetConfigurationService().CreateBackup("before the run");

                Assert.NotEmpty(backup);
            }
        }

        [Fact]
        public void ChangesAndSavesAnOfflineConfiguration()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var offline = driver.Services.GetOfflineConfigurationService();
                using (var configuration = Drivers.OpenShippedConfiguration())
                {
                    // ReadConfiguration runs inside the using block, so the resource stream is
                    // read before it is disposed.
                    offline.ReadConfiguration(configuration);
                }
                Assert.True(offline.HasConfigurationLoaded);

                Assert.True(offline.RenameModule(offline.GetModuleByName("Tray1"), "SampleTray"));
                var saved = new MemoryStream();
                offline.WriteConfiguration(saved);

                // After writing, the saved stream sits at its end, so its bytes are copied into a
                // new stream read from the start. Only the new name must then exist.
                offline.ReadConfiguration(new MemoryStream(saved.ToArray()));
                Assert.NotNull(offline.GetModuleByName("SampleTray"));
                Assert.Null(offline.GetModuleByName("Tray1"));
            }
        }
    }
}
