/*
 * Integration tests that start an InstrumentServer on the machine that LoadShippedMachine returns,
 * on a free loopback port, and connect a driver from ScriptingFactory to it in the GC1 role. Each
 * test connects, works through the driver's services and disconnects in a finally block, so the
 * session ends even when an assertion fails. The nested using blocks then dispose the driver
 * before the server, because they unwind in reverse order. One test loads and runs a method
 * through the scheduler, one reads a system name back over a second connection, and one reuses the
 * output checks of DirectExecutionTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using InstrumentHost;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Remote: a driver connects to the instrument stand-in on 127.0.0.1 (on the driver's own
    /// port, HTTP 64000), reads its configuration and runs a method through the remote scheduler.
    /// </summary>
    public class RemoteDriverTests
    {
        /// <summary>
        /// Method definition handed to the scheduler: a cycle whose entry procedure has an empty
        /// body. It declares a reference sample parameter sampleRack and a sampleIndex bounded 1 to
        /// 1536 with default 1.
        /// </summary>
        private const string Method =
            "<Cycle xmlns=\"http://telbezo.ch/pal3/integration/v1/\" name=\"Remote\" version=\"1.0.0\" entryPoint=\"Remote\">" +
            "<SampleParameters><ReferenceParameterDescription name=\"sampleRack\" />" +
            "<IntParameterDescription name=\"sampleIndex\" defaultValue=\"1\" minValue=\"1\" maxValue=\"1536\" /></SampleParameters>" +
            "<Script>module Remote procedure Remote() begin end end</Script></Cycle>";

        [Fact]
        public void Remote_ConnectsReadsTheConfigurationAndRunsAMethodThroughTheRemoteScheduler()
        {
            var machine = InstrumentServer.LoadShippedMachine();
            // Simulated script execution is set to one second, so the run ends well inside the 60
            // s wait below.
            machine.GetService<ISimulationService>().ScriptExecutionSimulationTime = TimeSpan.FromSeconds(1);
            using (var instrument = new InstrumentServer(machine))
            using (var driver = ScriptingFactory.CreateDriver())
            {
                // The server must be listening before Connect is called on the driver.
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    Assert.True(driver.Remote.IsConnected);
                    var configuration = driver.Services.GetConfigurationService();
                    // Takes the first vial of the tray on TrayHolder1; Single fails the test
                    // unless exactly one tray is found there.
                    var vial = configuration.GetVialRange(configuration.GetTraysForContainerName("TrayHolder1").Single()).First();

                    var scheduler = driver.Services.GetSchedulerService();
                    string methodName;
                    // The stream is needed only during LoadMethodOrScript and is disposed as soon
                    // as the call returns. The returned name is what the later scheduler calls
                    // use.
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(Method)))
                    {
                        methodName = scheduler.LoadMethodOrScript(stream);
                    }
                    var parameters = scheduler.GetMethodParameters(methodName);
                    parameters.SetLocation(vial);
                    // The handler is attached before the run starts, so a batch that completes
                    // quickly cannot end before anyone listens.
                    var completed = new ManualResetEventSlim();
                    scheduler.JobBatchCompleted += (sender, e) => completed.Set();

                    // Lock must report success before the job is queued and the run started.
                    Assert.True(scheduler.Lock(PalPlusLockType.Operation));
                    var jobId = scheduler.QueueForRun(methodName, parameters);
                    scheduler.StartRun();

                    // A timeout fails the test instead of hanging it. After completion the job
                    // must be post-processed with a success result.
                    Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));
                    var job = scheduler.GetJobInfo(jobId);
                    Assert.Equal(PalPlusSampleState.PostProcessed, job.JobState);
                    Assert.Equal(PalPlusSampleResult.Success, job.JobResult);
                }
                finally
                {
                    // Runs even after a failed assertion, and before the using blocks dispose the
                    // driver and the server.
                    driver.Remote.Disconnect();
                }
            }
        }

        [Fact]
        public void Remote_ANewConnectionReadsTheSystemNameThatAnotherSet()
        {
            // One server serves both drivers, so the name set through the first connection is read
            // back through the second.
            using (var instrument = new InstrumentServer(InstrumentServer.LoadShippedMachine()))
            {
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                using (var driver = ScriptingFactory.CreateDriver())
                {
                    driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                    Assert.True(driver.GetSystemInformation().SetSystemName("Lab-Robot-9"));
                    // The first driver disconnects and is disposed before the second one connects.
                    driver.Remote.Disconnect();
                }
                using (var driver = ScriptingFactory.CreateDriver())
                {
                    driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                    try
                    {
                        Assert.Equal("Lab-Robot-9", driver.GetSystemInformation().SystemName);
                    }
                    finally
                    {
                        driver.Remote.Disconnect();
                    }
                }
            }
        }

        [Fact]
        public void Remote_OutputParametersComeBackWithWhatTheMachineComputed()
        {
            using (var instrument = new InstrumentServer(InstrumentServer.LoadShippedMachine()))
            using (var driver = ScriptingFactory.CreateDriver())
            {
                instrument.Start("127.0.0.1", -1, Ports.FreePort());
                driver.Remote.Connect("127.0.0.1", ClientRole.GC1);
                try
                {
                    // The direct-execution output checks, here made over the remote connection.
                    DirectExecutionTests.AssertOutputsComputed(driver);
                }
                finally
                {
                    driver.Remote.Disconnect();
                }
            }
        }
    }
}
