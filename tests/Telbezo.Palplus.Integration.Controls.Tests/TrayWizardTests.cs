/*
 * Drives the tray selection, tray set-up, syringe exchange and plunger exchange view models
 * against a SimulatedMachine driver, acting as their controls would. Each test gives a view model
 * a configuration from the driver's user-controls service and acts on it as a user would. It then
 * checks an event, a value read back through the driver, or the result the wizard passes to
 * OnFinalStateDone. The exchange wizards finish asynchronously, so those tests pump the dispatcher
 * with RunDispatcherUntil.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Modules;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Tray selection and set-up, and the syringe and plunger exchange wizards: 013's view
    /// models on the simulated machine (the wizards' offline branch), under Mono on the WPF
    /// stand-ins in stubs/ (WindowsBase, PresentationCore, PresentationFramework).
    /// </summary>
    public class TrayWizardTests
    {
        private static TrayViewModel CreateTrayViewModel(IPalPlusDriver driver)
        {
            var viewModel = new TrayViewModel();
            // Setting ControlConfiguration gives the view model the driver's tray configuration,
            // from which the tests read holders, slots and positions.
            viewModel.ControlConfiguration = driver.Services.GetService<IPalPlusUserControlsService>().GetTrayConfigurationPacket().CreateConfiguration<TrayConfiguration>();
            return viewModel;
        }

        /// <summary>
        /// The wizards run their steps on worker threads and hand button states and the next step
        /// to the dispatcher of the thread that made them: runs this thread's dispatcher as a UI
        /// thread would, until the condition holds.
        /// </summary>
        private static bool RunDispatcherUntil(Func<bool> condition)
        {
            var frame = new DispatcherFrame();
            // A pool thread polls the condition for up to 60 s and then clears Continue. That ends
            // PushFrame whether or not the condition was met; meanwhile PushFrame runs the work
            // queued to this thread's dispatcher.
            ThreadPool.QueueUserWorkItem(state =>
            {
                SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(60));
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
            // The condition is checked once more after the frame ends, so a timeout returns false
            // and fails the caller's assertion instead of hanging.
            return condition();
        }

        private static Uri SyringeTool(IPalPlusDriver driver)
        {
            // Single throws unless exactly one tool is named LS1.
            return driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITool>().Single(t => t.Name == "LS1").Address;
        }

        [Fact]
        public void TraySelection_ReportsTheSelectedVialAsASamplePosition()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var viewModel = CreateTrayViewModel(driver);
                ISamplePosition[] selected = null;
                var changed = new ManualResetEventSlim();
                // The handler keeps the event's positions and signals; the 10 s wait below lets
                // the event arrive after the setter returns as well as during it.
                viewModel.OnSelectedVialPositionChanged += (sender, e) =>
                {
                    selected = e.SamplePositions;
                    changed.Set();
                };

                // What the selection control does when the user marks a vial and adds it.
                viewModel.GetPosition("TrayHolder1:Slot1:2").IsSelected = true;
                viewModel.UpdateProcessingList();
                // The processing list built from the marked vial is handed over as the last
                // selected positions.
                viewModel.LastSelectedVialPositions = viewModel.ProcessingEntries.Select(entry => entry.Position).ToArray();

                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
                var position = Assert.Single(selected);
                Assert.Equal("TrayHolder1", position.ContainerName);
                // Index 2 is the vial marked in Slot1, and the position reports the holder's name
                // as its container.
                Assert.Equal(2, position.Index);
            }
        }

        [Fact]
        public void TraySetup_EmptiedSlotReachesTheDriver()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var viewModel = CreateTrayViewModel(driver);
                var slot = viewModel.Holders.Single(holder => holder.Name == "TrayHolder1").GetSlot(0);
                // The slot must start with a tray, or setting None below would show nothing.
                Assert.NotEqual(TrayType.None, slot.TrayType);

                // What the set-up control does when the user picks no tray type and the
                // configuration is read back.
                slot.TrayType = TrayType.None;
                viewModel.SaveModelIntoControlConfiguration();
                // SaveModelIntoControlConfiguration copies the view model into its configuration,
                // and SaveResult(true) produces the data the driver service stores.
                driver.Services.GetService<IPalPlusUserControlsService>().SaveUserControlData(viewModel.ControlConfiguration.SaveResult(true));

                // A new view model reads the configuration from the driver afresh, so its slot
                // shows what the driver stored, not this view model's state.
                var reloaded = CreateTrayViewModel(driver);
                Assert.Equal(TrayType.None, reloaded.Holders.Single(holder => holder.Name == "TrayHolder1").GetSlot(0).TrayType);
            }
        }

        [Fact]
        public void SyringeExchange_OnTheSimulatedMachineShowsTheToolDataStepAndNextFinishes()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var viewModel = new SyringeExchangeViewModel();
                bool? finished = null;
                viewModel.OnFinalStateDone = done => finished = done;
                viewModel.ControlConfiguration = driver.Services.GetService<IPalPlusUserControlsService>().GetSyringeExchangeConfigurationPacket(SyringeTool(driver)).CreateConfiguration<SyringeExchangeConfiguration>();
                Assert.IsType<ExchangeSyringeWizardChangeToolDataStepViewModel>(viewModel.CurrentStep);

                viewModel.NextCommand.Execute(null);

                // The wizard hands its result and button state back through this thread's
                // dispatcher, so the dispatcher is pumped until both have arrived.
                Assert.True(RunDispatcherUntil(() => finished.HasValue && viewModel.IsNextButtonEnabled));
                Assert.True(finished.Value);
            }
        }

        [Fact]
        public void PlungerExchange_OnTheSimulatedMachineNextClosesTheOfflineStep()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var viewModel = new PlungerExchangeViewModel();
                bool? finished = null;
                viewModel.OnFinalStateDone = done => finished = done;
                viewModel.ControlConfiguration = driver.Services.GetService<IPalPlusUserControlsService>().GetPlungerExchangeConfigurationPacket(SyringeTool(driver)).CreateConfiguration<PlungerExchangeConfiguration>();

                viewModel.NextCommand.Execute(null);

                // The plunger wizard is checked through IsButtonEnabled instead of
                // IsNextButtonEnabled, paired with the final result in the same way.
                Assert.True(RunDispatcherUntil(() => finished.HasValue && viewModel.IsButtonEnabled));
                Assert.True(finished.Value);
            }
        }
    }
}
