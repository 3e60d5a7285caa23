/*
 * Checks what the user-controls service hands the controls on a simulated driver. This covers the
 * configuration type in each packet, the collectors that gather a run and a direct activity, and
 * serialization of a tray-status history entry. The last test checks the status text of the
 * information-center form. The packet and collector tests load and queue a method through
 * MethodRunTests, so they rely on its Load, Queue and Method.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ValveDriveConfigurations;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// The data the controls get from the driver, and the information-center form.
    /// </summary>
    public class ControlDataTests
    {
        [Fact]
        public void GivesTheConfigurationPacketsOfTheControls()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                // The method is loaded before any packet is requested, and the method-editor
                // packet is asked for by the name Inject.
                MethodRunTests.Load(driver.Services.GetSchedulerService(), MethodRunTests.Method);

                Assert.IsType<TrayConfiguration>(controls.GetTrayConfigurationPacket().Configuration);
                Assert.IsType<ToolsUpdateConfiguration>(controls.GetToolsConfigurationPacket().Configuration);
                Assert.IsType<LogbookConfiguration>(controls.GetLogbookPacket().Configuration);
                Assert.IsType<ValveDriveConfiguration>(controls.GetValveDriveConfigurationPacket().Configuration);
                Assert.IsType<MethodEditorConfiguration>(controls.GetMethodEditorConfigurationPacket("Inject").Configuration);
            }
        }

        [Fact]
        public void CollectorsGatherTheUpdatesOfARun()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var scheduler = driver.Services.GetSchedulerService();
                MethodRunTests.Load(scheduler, MethodRunTests.Method);
                var collectors = new[] { controls.GetTrayStatusCollector(false), controls.GetSchedulerStatusCollector(), controls.GetLogbookControlCollector(false) };
                // Each collector gets its own event, set on any new data, and is then activated.
                // ToArray runs the lazy Select at once, so all three collectors are active before
                // the run.
                var collected = collectors.Select(c =>
                {
                    var updated = new ManualResetEventSlim();
                    c.NewDataCollected += (sender, e) => updated.Set();
                    c.Activate();
                    return updated;
                }).ToArray();
                var completed = new ManualResetEventSlim();
                scheduler.JobBatchCompleted += (sender, e) => completed.Set();
                // The operation lock is taken before the jobs are queued and the run starts.
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                MethodRunTests.Queue(driver, 4);
                scheduler.StartRun();
                Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
                // A direct move after the run gives the collectors one more change to report.
                using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("ControlData"))
                {
                    var move = session.CreateActivity("MoveToObject");
                    move["Target"] = driver.Services.GetConfigurationService().GetModuleByName("Tray1");
                    session.Execute(move);
                }

                // Each of the three collectors must report at least once within 10 s.
                Assert.All(collected, c => Assert.True(c.Wait(TimeSpan.FromSeconds(10))));
                // PackAndClear returns a package typed TrayStatus and empties the collector, which
                // the HasData check confirms.
                var package = collectors[0].PackAndClear();
                Assert.Equal(ControlCollectorDataTypes.TrayStatus, package.Type);
                Assert.False(collectors[0].HasData);
            }
        }

        [Fact]
        public void TrayStatusEntryOfAProcessedVialIsSerialized()
        {
            // Round-trips a processed history entry through DataContractSerializer in memory. The
            // stream is rewound before it is read back.
            var serializer = new DataContractSerializer(typeof(SamplePositionHistory));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, SamplePositionHistory.Create(VialStates.Processed, "Batch1", "Job1"));
            stream.Position = 0;

            Assert.Equal(VialStates.Processed, ((SamplePositionHistory)serializer.ReadObject(stream)).State);
        }

        [Fact]
        public void InformationCenterFormShowsTheDriverStatus()
        {
            // The form needs a display, so without DISPLAY the test returns early and counts as
            // passed.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return;
            }
            using (var configuration = Drivers.OpenShippedConfiguration())
            using (var driver = ScriptingFactory.CreateSimpleSimulationDriver(configuration, true))
            {
                // The form is found by its type name among the open forms, and exactly one must
                // exist.
                var form = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "InformationCenterForm");
                Assert.True(form.Visible);
                Assert.Equal("Robot Information Center Title", form.Text);

                // After the remote side disconnects, the form's title must contain Not Connected.
                driver.Remote.Disconnect();

                Assert.Contains("Not Connected", form.Text);
            }
        }
    }
}
