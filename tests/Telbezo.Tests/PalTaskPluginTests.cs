using System.Linq;
using ChronosHostExample;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.PalSharp;
using Xunit;

namespace Telbezo.Tests
{
    /// <summary>
    /// P1: the host example lists the PAL task plug-ins; the PAL# scripting host runs an activity
    /// on the simulated machine through the driver.
    /// </summary>
    public class PalTaskPluginTests
    {
        [Fact]
        public void HostListsTheTasksOfEachTaskAssemblyWithTheirCategories()
        {
            var host = new PluginHost();
            string[] Listed(System.Type task) =>
                host.ListPlugins(host.LoadPlugin(task.Assembly.Location, _ => { })).Select(p => p.Key.Name + " [" + p.Value + "]").ToArray();

            Assert.Equal(new[] { "DilutorMultiTransfer_PAL3Task [Commands]" },
                Listed(typeof(TELBEZO.PALSampleControl.Tasks.GaldaRex.DilutorMultiTransfer_PAL3Task)));
            Assert.Equal(new[] { "HoldFlipTubeTask [FlipTube]" },
                Listed(typeof(TELBEZO.PALSampleControl.Tasks.SolriLin.HoldFlipTubeTask)));
            string[] purgeAndTrap = Listed(typeof(TELBEZO.PALSampleControl.Tasks.PurgeAndTrap.PTReset));
            Assert.Equal(20, purgeAndTrap.Length);
            Assert.All(purgeAndTrap, t => Assert.EndsWith(" [Purge and Trap]", t));
        }

        [Fact]
        public void ScriptingHostChangesTheToolOfTheSimulatedMachine()
        {
            using (Pal3Device device = Pal3Device.CreateSimulated())
            {
                IPALSharpScriptingHost host = ScriptingHostFactory.CreateHostObject(device);
                IActivity activity = host.CreateActivity("ChangeTool");
                activity["Tool"] = host.pal("Pip1000");

                host.ExecuteActivity(activity);

                Assert.True(host.Simulating);
                Assert.Equal("Pip1000", host.pal("ToolControl1").Children.Single().Name);
            }
        }
    }
}
