/*
 * Tests a driver made by CreateSimpleSimulationDriver from the moduleConfig.xml resource embedded
 * in the driver assembly. The driver must start connected and Ready and pass a status text to its
 * message event. After Disconnect it must have left Ready and raised exactly one status change.
 */
using System.Collections.Generic;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// A simulation driver on the machine configuration that ships with the driver.
    /// </summary>
    public class SimulationDriverTests
    {
        private const string ShippedConfiguration = "Telbezo.Palplus.Integration.Driver.Resources.moduleConfig.xml";

        private static IPalPlusDriver CreateDriver()
        {
            // The resource stream is disposed once the driver is returned, so the factory has to
            // finish reading it inside the call.
            using (var configuration = typeof(ScriptingFactory).Assembly.GetManifestResourceStream(ShippedConfiguration))
            {
                return ScriptingFactory.CreateSimpleSimulationDriver(configuration, false);
            }
        }

        [Fact]
        public void SimulationDriver_ConnectsReportsReadyAndDisconnects()
        {
            using (var driver = CreateDriver())
            {
                Assert.True(driver.IsSimulation);
                Assert.True(driver.Remote.IsConnected);
                Assert.Equal(PalPlusDriverState.Ready, driver.DriverStatus);

                // The handlers are attached only after Ready has been checked, so the list records
                // just the change that Disconnect causes.
                var states = new List<PalPlusDriverState>();
                driver.DriverStatusChanged += (sender, e) => states.Add(e.Status);
                var messages = new List<string>();
                driver.StatusMessageChanged += (sender, e) => messages.Add(e.Message);
                driver.SendStatusMessageText("Example ready");
                Assert.Equal(new[] { "Example ready" }, messages);

                driver.Remote.Disconnect();

                Assert.False(driver.Remote.IsConnected);
                Assert.NotEqual(PalPlusDriverState.Ready, driver.DriverStatus);
                Assert.Equal(driver.DriverStatus, Assert.Single(states));
            }
        }
    }
}
