/*
 * Builds a client driver from the configuration package a simulated server driver exports. It
 * checks that the client sees the server's trays and tools, and that a change on the server
 * reaches the client as a packed update. It also checks that a package whose bytes hold no
 * readable configuration is refused.
 */
using System.Linq;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// A client driver made from the configuration package of a server driver.
    /// </summary>
    public class ClientServerTests
    {
        [Fact]
        public void ClientDriverRunsOnTheConfigurationPackageOfTheServer()
        {
            using (var server = Drivers.CreateSimulation())
            {
                // The package is the only input CreateClientDriver takes, so the client's modules
                // below come from it alone.
                var package = server.Services.GetServerExchangeService().GetClientConfiguration();

                using (var client = ScriptingFactory.CreateClientDriver(package))
                {
                    Assert.True(client.IsClientMode);
                    var configuration = client.Services.GetConfigurationService();
                    Assert.Equal("Tray1", configuration.GetTraysForContainerName("TrayHolder1").Single().Name);
                    Assert.Equal("LS1", configuration.GetMountedToolForHead(PalPlusResourceType.LeftHead).Name);
                }
            }
        }

        [Fact]
        public void ClientLearnsOfAModuleTheServerRemoved()
        {
            using (var server = Drivers.CreateSimulation())
            {
                var exchange = server.Services.GetServerExchangeService();
                using (var client = ScriptingFactory.CreateClientDriver(exchange.GetClientConfiguration()))
                {
                    // The collector is created before the server changes, so PackAndClear packs
                    // the change made after it.
                    var collector = exchange.GetServerUpdatesCollectorForClient(true);
                    var configuration = server.Services.GetConfigurationService();
                    Assert.NotNull(client.Services.GetConfigurationService().GetModuleByName("Tray1"));

                    // A null rack type and vial type empty the tray slot, and Tray1 disappears
                    // with it.
                    configuration.SetRackTypeOnTrayContainerSlot(configuration.GetTraysForContainerName("TrayHolder1").Single(), null, null);
                    client.Services.GetClientExchangeService().UpdateClientFromServer(collector.PackAndClear());

                    Assert.Null(client.Services.GetConfigurationService().GetModuleByName("Tray1"));
                }
            }
        }

        [Fact]
        public void ClientDriverIsRefusedForAPackageWithoutAReadableConfiguration()
        {
            var package = ExchangeDataPackage.FromByteArray(new byte[] { 1, 2, 3, 4 });

            // Dispose runs inside the lambda, so a driver created anyway is released before the
            // assertion fails.
            Assert.Throws<DriverException>(() => ScriptingFactory.CreateClientDriver(package).Dispose());
        }
    }
}
