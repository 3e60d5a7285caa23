using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using InstrumentHost;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Plunger exchange wizard online: a remote driver on the instrument stand-in (127.0.0.1)
    /// gives the wizard the shipped tool-change (RTC) head, so it starts with parking the tool in a
    /// park station; the step connects to the instrument and cancelling it resets the robot there.
    /// </summary>
    public class OnlineWizardTests
    {
        /// <summary>
        /// Runs this thread's dispatcher, as the wizard's UI thread would, until the condition holds.
        /// </summary>
        private static bool RunDispatcherUntil(Func<bool> condition)
        {
            var frame = new DispatcherFrame();
            ThreadPool.QueueUserWorkItem(state =>
            {
                SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(60));
                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);
            return condition();
        }

        [Fact]
        public void PlungerExchange_OnTheInstrumentStartsWithTheParkStepWhoseCancelResetsTheRobot()
        {
            var machine = InstrumentServer.LoadShippedMachine();
            var simulation = machine.GetService<ISimulationService>();
            var executed = new ConcurrentQueue<string>();
            simulation.ActivityExecuted += (sender, e) => executed.Enqueue(e.Activity.ActivityName);
            using (var instrument = new InstrumentServer(machine))
            using (var driver = ScriptingFactory.CreateDriver())
            {
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    var tool = driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITool>().Single(t => t.Name == "LS1");
                    var viewModel = new PlungerExchangeViewModel();
                    bool? finished = null;
                    viewModel.OnFinalStateDone = done => finished = done;
                    var configuration = driver.Services.GetService<IPalPlusUserControlsService>().GetPlungerExchangeConfigurationPacket(tool.Address).CreateConfiguration<PlungerExchangeConfiguration>();

                    // The wizard reaches the instrument through the driver's router (duplex Net.TCP),
                    // which Mono does not start: it goes to the instrument itself, over HTTP.
                    var instrumentAddress = instrument.Endpoints.First(endpoint => endpoint.Scheme == Uri.UriSchemeHttp);
                    configuration.HostAddress.Host = instrumentAddress.Host;
                    configuration.HostAddress.Port = instrumentAddress.Port;
                    configuration.HostAddress.TransportProtocol = TransportProtocol.Http;
                    viewModel.ControlConfiguration = configuration;
                    Assert.IsType<WizardParkToolStepViewModel>(viewModel.CurrentStep);
                    Assert.True(RunDispatcherUntil(() => viewModel.IsConnected && !viewModel.IsBusy));

                    viewModel.CancelCommand.Execute(null);

                    Assert.True(RunDispatcherUntil(() => finished.HasValue));
                    Assert.False(finished.Value);
                    Assert.Equal(new[] { "Reset" }, executed.ToArray());
                    Assert.False(viewModel.IsConnected);
                }
                finally
                {
                    driver.Remote.Disconnect();
                }
            }
        }
    }
}
