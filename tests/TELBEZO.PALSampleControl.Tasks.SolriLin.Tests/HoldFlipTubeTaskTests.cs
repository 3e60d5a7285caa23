/*
 * Runs the flip-tube task through the plugin host on a simulated machine and checks both the
 * command sequence and the machine state afterwards. The tool mounted under ToolControl1 is read
 * before the device is disposed, because the device's config service is reached through the
 * device. The run log holds one line per command, with the command name as its second word.
 */
using System.Collections.Generic;
using System.Linq;
using ChronosHostExample;
using JaldaVo.Chronos.Plugin;
using Telbezo.Palplus.Integration.Driver;
using Xunit;

namespace TELBEZO.PALSampleControl.Tasks.SolriLin.Tests
{
    /// <summary>The flip-tube task on the simulated machine, as the host example runs it.</summary>
    public class HoldFlipTubeTaskTests
    {
        [Fact]
        public void PicksUpTheTubeWithTheVacuumTipAndPlacesItAtTheDestination()
        {
            var host = new PluginHost();
            var runlog = new List<string>();
            var task = (ITask)host.Create(typeof(HoldFlipTubeTask), runlog.Add);
            foreach (var parameter in new Dictionary<string, string> { ["Tool"] = "Pip1000", ["VacuumTipPosition"] = "TrayHolder1:Slot1:1",
                                                                      ["Source"] = "TrayHolder1:Slot1:2", ["Destination"] = "FlipTubeHolder1" })
            {
                host.SetParameter(task, parameter.Key, parameter.Value);
            }
            string action;
            string mountedTool;
            using (Pal3Device device = Pal3Device.CreateSimulated())
            {
                host.Devices.Add(device);
                action = host.Run(task, runlog.Add);
                // Single() requires exactly one child under ToolControl1, and that child is the
                // tool the task changed to.
                mountedTool = device.ConfigService.GetModuleByName("ToolControl1").Children.Single().Name;
            }

            Assert.Equal("Holding TrayHolder1:Slot1:2 at FlipTubeHolder1", action);
            Assert.Equal("Pip1000", mountedTool);
            // The tool is changed first and a vacuum tip is picked up. An index parameter is set,
            // and the gripper moves to the source, works the tube in torque mode with plunger and
            // relative moves, then approaches the destination and leaves it.
            Assert.Equal(new[] { "ChangeTool", "PickUpTip", "SetParameter", "MoveToObject", "MoveTorqueMode", "MovePlunger", "MoveRelative", "ApproachObject", "LeaveObject" },
                runlog.Select(line => line.Split(' ')[1]));
            Assert.Contains("objectName=Tray1_1_", runlog[1]);
            Assert.Contains("Name=CurrentIndex", runlog[2]);
            // The index 1 matches the last part of VacuumTipPosition "TrayHolder1:Slot1:1".
            Assert.Contains("ValueInt=1", runlog[2]);
            Assert.Contains("objectName=Tray1_2_", runlog[3]);
            Assert.Contains("objectName=FlipTubeHolder1", runlog[7]);
            // The approach to the flip-tube holder is made with a Z offset of -3 mm, sent in
            // metres.
            Assert.Contains("OffsetZ=-0.003 m", runlog[7]);
        }
    }
}
