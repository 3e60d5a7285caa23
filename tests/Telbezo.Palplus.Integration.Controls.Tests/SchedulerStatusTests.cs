/*
 * Runs one job on the simulated machine and checks that the scheduler status collector passes a
 * status message on to the status view model. The collector is activated and the job queued before
 * the run starts. The event handler is attached before StartRun, so the first StatusMessageChanged
 * notice is caught. The view model is filled only afterwards, from the data the collector packed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Telbezo.Palplus.Integration.Controls.Implementation.SchedulerStatusControl.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Scheduler status: a job runs on the simulated machine; the driver's scheduler status
    /// collector feeds the status view model.
    /// </summary>
    public class SchedulerStatusTests
    {
        [Fact]
        public void SchedulerStatus_ShowsTheMessagesOfARunningJob()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var methodName = SimulatedMachine.LoadMethod(driver);
                var scheduler = driver.Services.GetService<IPalPlusSchedulerService>();
                var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetSchedulerStatusCollector();
                collector.Activate();

                // The sample is the first tray at index 1, set under the parameter names the
                // loaded method expects.
                var tray = driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITray>().First();
                var sample = new ParameterCollection();
                sample.SetValue("sampleRack", tray.Address);
                sample.SetValue("sampleIndex", 1);
                scheduler.QueueForRun(methodName, sample);
                var statusMessage = new ManualResetEventSlim();
                collector.NewDataCollected += (sender, e) =>
                {
                    if ("StatusMessageChanged".Equals(((DataCollectorEventArgs)e).Key))
                    {
                        statusMessage.Set();
                    }
                };
                // The operation lock must be granted before StartRun, or the run cannot start.
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                scheduler.StartRun();
                // The wait is bounded at 30 s, so a run that never reports a status fails the test
                // instead of hanging it.
                Assert.True(statusMessage.Wait(TimeSpan.FromSeconds(30)));

                var viewModel = new SchedulerStatusViewModel(Dispatcher.CurrentDispatcher);
                // PackAndClear hands over what the collector gathered and empties it. The helper
                // repeats the update until StatusMessage changes.
                Assert.True(SimulatedMachine.WaitForChange(viewModel, "StatusMessage", () => viewModel.Update(collector.PackAndClear())));
                Assert.False(string.IsNullOrEmpty(viewModel.StatusMessage));
            }
        }
    }
}
