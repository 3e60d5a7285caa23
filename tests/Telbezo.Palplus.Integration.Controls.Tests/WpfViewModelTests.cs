/*
 * Drives the simulated machine through a scheduled run, a direct activity and a tool query. It
 * then checks the tray-status, logbook and needle-exchange view models built from the resulting
 * configuration packets and collected data. Each test makes its own driver through
 * SimulatedMachine.CreateDriver. Every event wait has a timeout, so a stalled simulation fails the
 * test instead of hanging it.
 */
using System;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Controls.LogbookControl.ViewModel;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.LogBook;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// View models that hold WPF types (images, brushes, commands): they run under Mono on the
    /// PresentationCore stand-in in stubs/.
    /// </summary>
    public class WpfViewModelTests
    {
        [Fact]
        public void TrayStatus_ShowsTheStateOfTheVialARunProcessed()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                // LoadMethod returns the name the scheduler knows the method by, which QueueForRun
                // needs.
                var methodName = SimulatedMachine.LoadMethod(driver);
                var scheduler = driver.Services.GetService<IPalPlusSchedulerService>();
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var viewModel = new TrayStatusViewModel();
                viewModel.ControlConfiguration = controls.GetTrayConfigurationPacket().CreateConfiguration<TrayConfiguration>();
                // The collector is requested before the run starts so it can gather the vial's
                // changes while the run is going.
                var collector = controls.GetTrayStatusCollector(true);
                var completed = new ManualResetEventSlim();
                // Subscribed before StartRun so a fast batch completion is not missed.
                scheduler.JobBatchCompleted += (sender, e) => completed.Set();

                var sample = new ParameterCollection();
                // The sample sits in vial 2 of slot 1 on TrayHolder1, and the view model is later
                // asked for the position by the same name.
                sample.SetLocation(driver.Services.GetService<IPalPlusConfigurationService>().GetVial("TrayHolder1:Slot1:2"));
                scheduler.QueueForRun(methodName, sample);
                // The operation lock must be held before StartRun. The test fails here if the
                // driver refuses it.
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                scheduler.StartRun();
                Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));

                // The view model takes the collected rows on a worker task.
                viewModel.Update(collector.PackAndClear());
                var position = viewModel.GetPosition("TrayHolder1:Slot1:2");
                // SpinUntil polls because the view model updates the position on a worker task. On
                // timeout the message shows the state the vial reached.
                Assert.True(SpinWait.SpinUntil(() => position.VialState == VialStates.Processed, TimeSpan.FromSeconds(30)), position.VialState.ToString());
                Assert.False(string.IsNullOrEmpty(viewModel.BatchId));
            }
        }

        [Fact]
        public void Logbook_ShowsTheEntryAnExecutedActivityWrote()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("Logbook"))
            {
                var added = new ManualResetEventSlim();
                // Hooked before Execute so the entry written by the move is caught.
                driver.Services.GetService<IPalPlusLogbookDataService>().NewEntryAdded += (sender, e) => added.Set();
                var move = session.CreateActivity("MoveToObject");
                // The move targets Tray1, and the logbook entry it writes is expected to mention
                // MoveToObject.
                move["Target"] = driver.Services.GetConfigurationService().GetModuleByName("Tray1");
                session.Execute(move);
                Assert.True(added.Wait(TimeSpan.FromSeconds(10)));

                var viewModel = new LogbookViewModel();
                // The packet is requested only after the entry has arrived, so the configuration
                // built from it already holds that entry. No collector is involved in this test.
                viewModel.ControlConfiguration = driver.Services.GetService<IPalPlusUserControlsService>().GetLogbookPacket().CreateConfiguration<LogbookConfiguration>();

                Assert.Contains(viewModel.LogbookEntries, entry => entry.Message.Contains("MoveToObject"));
            }
        }

        [Fact]
        public void NeedleExchange_OnTheSimulatedMachineShowsTheOfflineStep()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var tool = driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITool>().Single(t => t.Name == "LS1");
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var needle = new NeedleExchangeViewModel();
                needle.ControlConfiguration = controls.GetNeedleTypeExchangeConfigurationPacket(tool.Address).CreateConfiguration<NeedleTypeExchangeConfiguration>();

                // On the simulated machine the wizard opens on the nothing-to-do step for LS1.
                Assert.IsType<ExchangeWizardNothingToDoStepViewModel>(needle.CurrentStep);
            }
        }
    }
}
