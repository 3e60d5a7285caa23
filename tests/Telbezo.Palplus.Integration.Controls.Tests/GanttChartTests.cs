/*
 * Runs an instrument server on loopback with the shipped machine and has a remotely connected
 * driver calculate the schedule of one queued job. The scheduler status collector then feeds the
 * view model's overlapping chart. Each script execution is simulated to take 20 s, so the
 * calculated job ends at 20 s. The order matters: lock, queue, subscribe, activate, calculate,
 * then wait, so the UpdateSchedule event is not missed.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Threading;
using InstrumentHost;
using Telbezo.Palplus.Integration.Controls.Implementation.SchedulerStatusControl.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Gantt chart: a remote driver has the instrument stand-in on 127.0.0.1 calculate the
    /// schedule of a queued job; the overlapping chart of the scheduler status shows it.
    /// </summary>
    public class GanttChartTests
    {
        [Fact]
        public void GanttChart_ShowsTheScheduleTheDriverReads()
        {
            var machine = InstrumentServer.LoadShippedMachine();
            // This fixed simulated time is what makes the expected end time of 20 exact.
            machine.GetService<ISimulationService>().ScriptExecutionSimulationTime = TimeSpan.FromSeconds(20);
            using (var instrument = new InstrumentServer(machine))
            using (var driver = ScriptingFactory.CreateDriver())
            using (var viewModel = new SchedulerStatusViewModel(Dispatcher.CurrentDispatcher))
            {
                // Ports.FreePort() gives a free port for the server, and the driver then connects
                // to the same address.
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    var methodName = SimulatedMachine.LoadMethod(driver);
                    var scheduler = driver.Services.GetService<IPalPlusSchedulerService>();
                    var sample = new ParameterCollection();
                    // The job's sample is the first tray found, at index 1.
                    sample.SetValue("sampleRack", driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITray>().First().Address);
                    sample.SetValue("sampleIndex", 1);
                    // The operation lock must be taken, and the assertion expects it to be
                    // granted, before the scheduler accepts work.
                    Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                    var jobId = scheduler.QueueForRun(methodName, sample);
                    var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetSchedulerStatusCollector();
                    var updated = new ManualResetEventSlim();
                    // The handler is attached before Activate so the first UpdateSchedule notice
                    // cannot be lost. Other keys are ignored.
                    collector.NewDataCollected += (sender, e) =>
                    {
                        if ("UpdateSchedule".Equals(((DataCollectorEventArgs)e).Key))
                        {
                            updated.Set();
                        }
                    };
                    collector.Activate();
                    IJobInfoBatch batch;
                    Assert.True(scheduler.StartCalculateSchedule(out batch));
                    // The wait is bounded at 30 s, so a schedule that never arrives fails the test
                    // instead of hanging it.
                    Assert.True(updated.Wait(TimeSpan.FromSeconds(30)));

                    var chart = viewModel.OverlappingStatus;
                    // The collected data are handed to the view model with PackAndClear, through
                    // the helper, until the chart's ExecutionEndTime changes.
                    Assert.True(SimulatedMachine.WaitForChange(chart, "ExecutionEndTime", () => viewModel.Update(collector.PackAndClear())));
                    var job = Assert.Single(chart.ScheduledJobs);
                    Assert.Equal(jobId, job.Id);
                    Assert.Equal(20, job.EndTime);
                    // The chart's end lies 20 s after its start, the same span as the job's
                    // EndTime.
                    Assert.Equal(chart.ExecutionStartTime.AddSeconds(20), chart.ExecutionEndTime);
                }
                finally
                {
                    // Disconnecting in finally ends the remote session even when an assertion
                    // fails, before the using blocks dispose the view model, driver and
                    // instrument.
                    driver.Remote.Disconnect();
                }
            }
        }
    }
}
