using System;
using System.IO;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Simulation drivers on the machine configuration that ships with the driver.
    /// </summary>
    internal static class Drivers
    {
        internal const string ShippedConfiguration = "Telbezo.Palplus.Integration.Driver.Resources.moduleConfig.xml";

        internal static Stream OpenShippedConfiguration()
        {
            return typeof(ScriptingFactory).Assembly.GetManifestResourceStream(ShippedConfiguration);
        }

        internal static IPalPlusDriver CreateSimulation()
        {
            using (var configuration = OpenShippedConfiguration())
            {
                var driver = ScriptingFactory.CreateSimpleSimulationDriver(configuration, false);
                // A batch takes 2 s of simulated script time instead of 20 s.
                driver.Settings.ScriptExecutionSimulationTime = TimeSpan.FromSeconds(2);
                return driver;
            }
        }
    }
}
