/*
 * Runs a ChangeTool activity through a scripting host on a simulated device and checks that the
 * tool ends up mounted: afterwards ToolControl1 has Pip1000 as its only child.
 */
using System.Linq;
using ChronosHostExample;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.PalSharp;
using Xunit;

namespace Telbezo.Tests
{
    /// <summary>
    /// The PAL# scripting host runs an activity on the simulated machine through the driver.
    /// </summary>
    public class PalTaskPluginTests
    {
        [Fact]
        public void ScriptingHostChangesTheToolOfTheSimulatedMachine()
        {
            using (Pal3Device device = Pal3Device.CreateSimulated())
            {
                IPALSharpScriptingHost host = ScriptingHostFactory.CreateHostObject(device);
                IActivity activity = host.CreateActivity("ChangeTool");
                // The Tool argument takes the machine object looked up by name, not the name
                // string.
                activity["Tool"] = host.pal("Pip1000");

                host.ExecuteActivity(activity);

                Assert.True(host.Simulating);
                Assert.Equal("Pip1000", host.pal("ToolControl1").Children.Single().Name);
            }
        }
    }
}
