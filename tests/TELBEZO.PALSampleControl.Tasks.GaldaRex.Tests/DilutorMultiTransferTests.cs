/*
 * Runs the dilutor multi-transfer task through the plugin host against a simulated machine and
 * checks the commands it sends. The host creates the task and sets its parameters as strings; the
 * simulated device is added only for the run and disposed right after. Every command the task
 * sends lands in the run log as one line, and the test reads the command name and its arguments
 * from those lines.
 */
using System.Collections.Generic;
using System.Linq;
using ChronosHostExample;
using JaldaVo.Chronos.Plugin;
using Xunit;

namespace TELBEZO.PALSampleControl.Tasks.GaldaRex.Tests
{
    /// <summary>The dilutor multi-transfer task on the simulated machine, as the host example runs it.</summary>
    public class DilutorMultiTransferTests
    {
        [Fact]
        public void SwitchesTheValveAspiratesThenEmptiesTheDilutor()
        {
            var host = new PluginHost();
            var runlog = new List<string>();
            // The same run log collects lines from task creation and from the run, so the list
            // must be empty after creation for the four-command assertion below to hold.
            var task = (ITask)host.Create(typeof(DilutorMultiTransfer_PAL3Task), runlog.Add);
            // Plain numbers are given without units: the log shows TransferVolume 250 as 0.25 mL
            // and AspirateFlowRate 50 as 0.05 mL/s, so the task reads them as µL and µL/s.
            foreach (var parameter in new Dictionary<string, string> { ["Dilutor"] = "Dilutor1", ["TransferVolume"] = "250", ["AspiratePort"] = "1",
                                                                      ["AspirateFlowRate"] = "50", ["DispensePort"] = "3", ["DispenseFlowRate"] = "100" })
            {
                host.SetParameter(task, parameter.Key, parameter.Value);
            }
            string action;
            using (Pal3Device device = Pal3Device.CreateSimulated())
            {
                host.Devices.Add(device);
                action = host.Run(task, runlog.Add);
            }

            Assert.Equal("DilutorMultiTransfer_PAL3", action);
            Assert.Equal(new[] { "SwitchDilutorValve", "AspirateDilutor", "SwitchDilutorValve", "EmptyDilutor" },
                runlog.Select(line => line.Split(' ')[1]));
            Assert.All(runlog, line => Assert.Contains("objectName=Dilutor1", line));
            Assert.EndsWith("ValvePosition=1", runlog[0]);
            Assert.Contains("FlowRate=0.05 mL/s", runlog[1]);
            Assert.Contains("Volume=0.25 mL", runlog[1]);
            Assert.EndsWith("ValvePosition=3", runlog[2]);
            // DispenseFlowRate 100 reaches the empty command as 100 µL/s = 0.1 mL/s.
            Assert.EndsWith("FlowRate=0.1 mL/s", runlog[3]);
        }
    }
}
