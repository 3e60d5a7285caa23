/*
 * Runs methods through the scheduler service of a driver from Drivers.CreateSimulation. Load feeds
 * a cycle definition to the scheduler as UTF-8 XML and returns the name it registers. Queue fills
 * the Inject parameters with a vial and an injection volume and queues them. The run tests then
 * take the operation lock, start a run and wait on the scheduler's job events. Others cover
 * parameter validation, reference parameters, a job with no sample location, a refused load, the
 * locks, aborting a batch and the timing forecast.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Methods and runs through the driver's scheduler on the simulated machine.
    /// </summary>
    public class MethodRunTests
    {
        /// <summary>
        /// The Inject cycle has one method parameter, washCycles, ranging from 0 to 10 with a
        /// default of 2. Its sample parameters are a rack reference, an index from 1 to 1536 and a
        /// volume from 0 to 0.00001. Its script procedure has an empty body, so the jobs run no
        /// script steps of their own.
        /// </summary>
        internal const string Method =
            "<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Inject\" version=\"1.0.0\" entryPoint=\"Inject\">" +
            "<MethodParameters><IntParameterDescription name=\"washCycles\" defaultValue=\"2\" minValue=\"0\" maxValue=\"10\" /></MethodParameters>" +
            "<SampleParameters><ReferenceParameterDescription name=\"sampleRack\" />" +
            "<IntParameterDescription name=\"sampleIndex\" defaultValue=\"1\" minValue=\"1\" maxValue=\"1536\" />" +
            "<DoubleParameterDescription name=\"sampleVolume\" defaultValue=\"0.000001\" minValue=\"0\" maxValue=\"0.00001\" unitFamily=\"Volume\" displayUnit=\"uL\" /></SampleParameters>" +
            "<Script>module Inject procedure Inject(washCycles: Integer) begin end end</Script></Cycle>";

        /// <summary>
        /// Returns the name the scheduler registers for the definition, which the tests compare
        /// with the cycle's name attribute. A definition the scheduler refuses throws
        /// DriverException instead, as MethodWithoutACycleIsRefused shows.
        /// </summary>
        internal static string Load(IPalPlusSchedulerService scheduler, string method)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(method)))
            {
                return scheduler.LoadMethodOrScript(stream);
            }
        }

        /// <summary>
        /// The location is vial vialIndex in Slot1 of TrayHolder1, and every job queued here gets
        /// the injection volume 0.000002. The returned job id is what GetJobInfo takes later.
        /// </summary>
        internal static string Queue(IPalPlusDriver driver, int vialIndex)
        {
            var scheduler = driver.Services.GetSchedulerService();
            var parameters = scheduler.GetMethodParameters("Inject");
            parameters.SetLocation(driver.Services.GetConfigurationService().GetVial("TrayHolder1:Slot1:" + vialIndex));
            parameters.SetInjectionVolume(0.000002);
            return scheduler.QueueForRun("Inject", parameters);
        }

        [Fact]
        public void RunsAQueuedMethodAndReportsTheJobEvents()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Assert.Equal("Inject", Load(scheduler, Method));
                // An empty result means the default parameters give no validation findings.
                Assert.Empty(scheduler.ValidateMethod("Inject"));
                var states = new List<PalPlusSampleState>();
                var completed = new ManualResetEventSlim();
                // States are added under a lock on the list, so updates raised concurrently are
                // not lost.
                scheduler.JobUpdated += (sender, e) => { lock (states) { states.Add(e.JobInfo.JobState); } };
                scheduler.JobBatchCompleted += (sender, e) => completed.Set();

                // StartRun needs the operation lock; without it the call throws
                // DriverAccessDeniedException, as StartingARunNeedsTheOperationLock checks.
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                var jobId = Queue(driver, 5);
                Assert.Equal(1, scheduler.CountQueue);
                var batch = scheduler.StartRun();

                // The 60 s bound lies well above the 2 s of simulated script time that
                // Drivers.CreateSimulation sets.
                Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
                Assert.Contains(jobId, batch.JobIDs);
                var job = scheduler.GetJobInfo(jobId);
                Assert.True(job.HasCompleted);
                Assert.Equal(PalPlusSampleResult.Success, job.JobResult);
                Assert.Equal(5, job.SampleLocation.Index);
                Assert.Contains(PalPlusSampleState.Running, states);
                // Only the last reported state is fixed; the states before it merely have to
                // include Running.
                Assert.Equal(PalPlusSampleState.PostProcessed, states.Last());
            }
        }

        [Fact]
        public void ValidationReportsAMethodParameterOutOfRange()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, Method);
                var parameters = scheduler.GetMethodParameters("Inject");
                // 20 is above the maxValue of 10, so validation reports exactly one finding, with
                // the parameter name as its topic.
                parameters.SetValue("washCycles", 20);
                scheduler.SetMethodParameters("Inject", parameters);

                var finding = Assert.Single(scheduler.ValidateMethod("Inject"));
                Assert.Equal("washCycles", finding.Topic);
            }
        }

        [Fact]
        public void ValidationAcceptsAStringParameterSetToOneOfItsOptions()
        {
            const string method =
                "<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Wash\" version=\"1.0.0\" entryPoint=\"Wash\">" +
                "<MethodParameters><StringParameterDescription name=\"solvent\" defaultValue=\"water\" hasBounds=\"false\">" +
                "<Enumeration><Option name=\"Water\"><String>water</String></Option><Option name=\"Methanol\"><String>methanol</String></Option></Enumeration>" +
                "</StringParameterDescription></MethodParameters>" +
                "<Script>module Wash procedure Wash(solvent: String) begin end end</Script></Cycle>";
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, method);
                var parameters = scheduler.GetMethodParameters("Wash");
                // methanol matches the string of one enumeration option, so validation finds
                // nothing.
                parameters.SetValue("solvent", "methanol");
                scheduler.SetMethodParameters("Wash", parameters);

                Assert.Empty(scheduler.ValidateMethod("Wash"));
            }
        }

        [Fact]
        public void ValidationAcceptsAModuleParameterWithoutOptionsSetToATrayOrItsAddress()
        {
            const string method =
                "<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Rinse\" version=\"1.0.0\" entryPoint=\"Rinse\">" +
                "<MethodParameters><ReferenceParameterDescription name=\"rinseTray\" /></MethodParameters>" +
                "<Script>module Rinse procedure Rinse(rinseTray: Reference) begin end end</Script></Cycle>";
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, method);
                var configuration = driver.Services.GetConfigurationService();
                var parameters = scheduler.GetMethodParameters("Rinse");
                parameters.SetValue("rinseTray", configuration.GetTraysForContainerName("TrayHolder1").First());
                scheduler.SetMethodParameters("Rinse", parameters);

                Assert.Empty(scheduler.ValidateMethod("Rinse"));

                // The tray's Address is accepted for the reference parameter just as the tray
                // module itself was.
                parameters.SetValue("rinseTray", configuration.GetTraysForContainerName("TrayHolder1").First().Address);
                scheduler.SetMethodParameters("Rinse", parameters);

                Assert.Empty(scheduler.ValidateMethod("Rinse"));
            }
        }

        /// <summary>
        /// The same Rinse cycle as in the previous test, shared by the two tests that follow.
        /// </summary>
        private const string RinseMethod =
            "<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Rinse\" version=\"1.0.0\" entryPoint=\"Rinse\">" +
            "<MethodParameters><ReferenceParameterDescription name=\"rinseTray\" /></MethodParameters>" +
            "<Script>module Rinse procedure Rinse(rinseTray: Reference) begin end end</Script></Cycle>";

        [Fact]
        public void RunsAMethodWithAModuleParameterSetToTheIdOfATray()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, RinseMethod);
                var configuration = driver.Services.GetConfigurationService();
                var parameters = scheduler.GetMethodParameters("Rinse");
                // Here the reference holds the tray's ObjectId, and the job must still end with
                // Success.
                parameters.SetValue("rinseTray", (object)configuration.GetTraysForContainerName("TrayHolder1").First().ObjectId);
                scheduler.SetMethodParameters("Rinse", parameters);
                // The location is set after the parameters are stored; these same parameters are
                // what QueueForRun receives.
                parameters.SetLocation(configuration.GetVial("TrayHolder1:Slot1:1"));

                var completed = new ManualResetEventSlim();
                scheduler.JobBatchCompleted += (sender, e) => completed.Set();
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                var jobId = scheduler.QueueForRun("Rinse", parameters);
                scheduler.StartRun();

                Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
                Assert.Equal(PalPlusSampleResult.Success, scheduler.GetJobInfo(jobId).JobResult);
            }
        }

        [Fact]
        public void QueuesAMethodWithoutASampleLocation()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, RinseMethod);

                // The stored defaults are queued with no SetLocation call, and the queue still
                // grows to one job.
                scheduler.QueueForRun("Rinse", scheduler.GetMethodParameters("Rinse"));

                Assert.Equal(1, scheduler.CountQueue);
            }
        }

        [Fact]
        public void MethodWithoutACycleIsRefused()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                // The root element is Method, not Cycle, so loading throws. HasMethod then shows
                // that nothing named x was registered.
                Assert.Throws<DriverException>(() => Load(scheduler, "<Method name=\"x\" />"));
                Assert.False(scheduler.HasMethod("x"));
            }
        }

        [Fact]
        public void StartingARunNeedsTheOperationLock()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, Method);
                Queue(driver, 1);

                // A job is queued but Lock was never called, so StartRun is denied.
                Assert.Throws<DriverAccessDeniedException>(() => scheduler.StartRun());
            }
        }

        [Fact]
        public void ReleasingTheMaintenanceLockEndsTheMaintenanceState()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                // The maintenance lock moves the driver to EquipmentBeingMaintained, and Unlock
                // brings it back to Ready.
                Assert.True(scheduler.Lock(PalPlusLockType.Maintenance));
                Assert.Equal(PalPlusDriverState.EquipmentBeingMaintained, driver.DriverStatus);

                Assert.True(scheduler.Unlock());

                Assert.Equal(PalPlusDriverState.Ready, driver.DriverStatus);
            }
        }

        [Fact]
        public void AbortEndsARunningBatch()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, Method);
                var running = new ManualResetEventSlim();
                var completed = new ManualResetEventSlim();
                scheduler.JobUpdated += (sender, e) => { if (e.JobInfo.JobState == PalPlusSampleState.Running) running.Set(); };
                scheduler.JobBatchCompleted += (sender, e) => completed.Set();
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                Queue(driver, 1);
                // Two jobs are queued so the batch still has work left when AbortRun is called
                // after a job reports Running.
                var lastJob = Queue(driver, 2);
                var batch = scheduler.StartRun();
                Assert.True(running.Wait(TimeSpan.FromSeconds(30)));

                scheduler.AbortRun();

                Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
                Assert.True(batch.IsAborted);
                // The aborted batch reports IsAborted, and the second job has not ended with
                // Success.
                Assert.NotEqual(PalPlusSampleResult.Success, scheduler.GetJobInfo(lastJob).JobResult);
            }
        }

        [Fact]
        public void ForecastsTheRemainingTimeOfARunningBatch()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var scheduler = driver.Services.GetSchedulerService();
                Load(scheduler, Method);
                var forecast = new ManualResetEventSlim();
                scheduler.JobBatchTimingUpdated += (sender, e) =>
                {
                    // The forecast counts only once both the batch and its current job report time
                    // left. Two queued jobs keep the batch's remaining time above zero while the
                    // first runs.
                    if (e.BatchTimingStatus.RemainingTime > TimeSpan.Zero && e.BatchTimingStatus.CurrentJobTiming.RemainingTime > TimeSpan.Zero)
                        forecast.Set();
                };
                Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                Queue(driver, 1);
                Queue(driver, 2);
                scheduler.StartRun();

                Assert.True(forecast.Wait(TimeSpan.FromSeconds(30)));
                Assert.True(scheduler.GetJobBatchTimingStatus().RemainingTime > TimeSpan.Zero);
                // The run is aborted once the forecast is checked, so the batch does not run on to
                // its end.
                scheduler.AbortRun();
            }
        }
    }
}
