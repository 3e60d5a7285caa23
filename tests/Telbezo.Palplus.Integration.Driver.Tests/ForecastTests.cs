/*
 * Connects a driver remotely to an InstrumentServer on the loopback address and checks the
 * schedule forecasts computed for queued jobs. Both tests build the machine with a 30 second
 * script execution time and reuse the Method, Load and Queue helpers of MethodRunTests. Both
 * always disconnect in finally before the server and driver are disposed. The first test asks for
 * a schedule calculation and reads the result through the scheduler status collector and a
 * ScheduleReader. The second starts a real run, polls the timing status until time remains, then
 * aborts.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using InstrumentHost;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler.Collector;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Timing forecast: a remote driver has the instrument stand-in on 127.0.0.1 calculate the
    /// schedule of its queued jobs; the scheduler status collector hands the sample timings on.
    /// </summary>
    public class ForecastTests
    {
        /// <summary>
        /// A consumer of the collector's packages, as the controls are one.
        /// </summary>
        private class ScheduleReader : ControlCollectorDataProcessor
        {
            /// <summary>
            /// A BlockingCollection lets the test wait with TryTake and a timeout instead of
            /// polling a list.
            /// </summary>
            internal readonly BlockingCollection<CollectorUpdateDto> Schedules = new BlockingCollection<CollectorUpdateDto>();

            protected override void Process(ControlDataCollectorRow dataCollectorRow)
            {
                // Rows with any other key are ignored, so Schedules holds only UpdateSchedule
                // packages.
                if ("UpdateSchedule".Equals(dataCollectorRow.Key))
                {
                    Schedules.Add((CollectorUpdateDto)dataCollectorRow.Data);
                }
            }
        }

        [Fact]
        public void Remote_ForecastGivesEachQueuedJobItsShareOfTheRunOneAfterTheOther()
        {
            var machine = InstrumentServer.LoadShippedMachine();
            // Set on the machine before it is handed to the InstrumentServer.
            machine.GetService<ISimulationService>().ScriptExecutionSimulationTime = TimeSpan.FromSeconds(30);
            using (var instrument = new InstrumentServer(machine))
            using (var driver = ScriptingFactory.CreateDriver())
            {
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    var scheduler = driver.Services.GetSchedulerService();
                    MethodRunTests.Load(scheduler, MethodRunTests.Method);
                    // The operation lock is taken before queuing, in the same order as the local
                    // run tests.
                    Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                    var first = MethodRunTests.Queue(driver, 1);
                    var second = MethodRunTests.Queue(driver, 2);
                    var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetSchedulerStatusCollector();
                    var updated = new ManualResetEventSlim();
                    // Subscribed, and the collector activated, before StartCalculateSchedule, so
                    // the UpdateSchedule event cannot be raised before anyone listens.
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
                    Assert.True(updated.Wait(TimeSpan.FromSeconds(30)));
                    var reader = new ScheduleReader();
                    // The collected package is handed to the reader, which keeps the
                    // UpdateSchedule rows. TryTake then fails the test if none is there within 10
                    // seconds.
                    reader.Process(collector.PackAndClear());
                    CollectorUpdateDto schedule;
                    Assert.True(reader.Schedules.TryTake(out schedule, TimeSpan.FromSeconds(10)));

                    // The instrument runs the two samples one after the other, 15 s each.
                    var timings = schedule.SampleData.ToDictionary(sample => sample.SampleId, sample => sample.ActionBlocks.Single());
                    // Each sample must have a single action block, and the second starts where the
                    // first ends: 0 + 15 = 15.
                    Assert.Equal(new[] { 0, 15 }, new[] { timings[first].StartTime, timings[first].Duration });
                    Assert.Equal(new[] { 15, 15 }, new[] { timings[second].StartTime, timings[second].Duration });
                    // batch.Wait takes milliseconds, so this allows up to 30 seconds for the batch
                    // returned by StartCalculateSchedule.
                    Assert.True(batch.Wait(30000));
                }
                finally
                {
                    // Runs even when an assertion fails, so the remote connection ends before the
                    // using blocks dispose the driver and the instrument.
                    driver.Remote.Disconnect();
                }
            }
        }

        [Fact]
        public void Remote_ForecastsTheRemainingTimeOfARunningBatch()
        {
            var machine = InstrumentServer.LoadShippedMachine();
            machine.GetService<ISimulationService>().ScriptExecutionSimulationTime = TimeSpan.FromSeconds(30);
            using (var instrument = new InstrumentServer(machine))
            using (var driver = ScriptingFactory.CreateDriver())
            {
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    var scheduler = driver.Services.GetSchedulerService();
                    MethodRunTests.Load(scheduler, MethodRunTests.Method);
                    Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                    MethodRunTests.Queue(driver, 1);
                    MethodRunTests.Queue(driver, 2);
                    var batch = scheduler.StartRun();

                    // SpinUntil re-reads the timing status until it reports remaining time above
                    // zero, giving up after 20 seconds.
                    Assert.True(SpinWait.SpinUntil(() => scheduler.GetJobBatchTimingStatus().RemainingTime > TimeSpan.Zero, TimeSpan.FromSeconds(20)));
                    // The run is aborted as soon as a forecast is seen. batch.Wait then allows 30
                    // 000 ms for the batch to end.
                    scheduler.AbortRun();
                    Assert.True(batch.Wait(30000));
                }
                finally
                {
                    driver.Remote.Disconnect();
                }
            }
        }
    }
}
