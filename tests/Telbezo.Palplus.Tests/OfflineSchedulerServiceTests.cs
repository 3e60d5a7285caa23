/*
 * Runs sample batches through the offline scheduler service over a simulated machine and checks
 * each sample's reported state sequence. The constructor builds the machine from the embedded
 * configuration, sets its simulated script time, creates the scheduler and subscribes to its
 * events. xUnit makes a new instance per test, so every test gets a fresh scheduler. Samples are
 * made by putting script text into an XML method definition. State changes are recorded in arrival
 * order and read back per sample once the sequence-finished event has fired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.SchedulerIntegration.Offline;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.ScriptDefinition;
using Xunit;

namespace Telbezo.Palplus.Tests
{
    public class OfflineSchedulerServiceTests
    {
        /// <summary>
        /// The SCRIPT placeholder is replaced by the script text; entryPoint names the procedure to
        /// run, and repeats is an integer method parameter defaulting to 2 within 1 to 10.
        /// </summary>
        private const string Definition = @"<?xml version=""1.0""?>
<MethodDefinition xmlns=""http://telbezo.ch/pal3/integration/v1/"">
  <Cycle name=""Dilute"" version=""1.0.0"" entryPoint=""Dilute"">
    <MethodParameters>
      <IntParameterDescription name=""repeats"" defaultValue=""2"" minValue=""1"" maxValue=""10"" />
    </MethodParameters>
    <SampleParameters />
    <Description>Dilutes a sample</Description>
    <Script>SCRIPT</Script>
  </Cycle>
</MethodDefinition>";

        /// <summary>
        /// A module whose procedure matches the entry point and takes the declared repeats
        /// parameter, with an empty body.
        /// </summary>
        private const string ValidScript = "module Dilute procedure Dilute(repeats: Integer) begin end end";

        private readonly ISampleExecutionService scheduler;
        /// <summary>
        /// Filled by the event handler under a lock on the list itself.
        /// </summary>
        private readonly List<SampleStateChangedEventArgs> changes = new List<SampleStateChangedEventArgs>();
        /// <summary>
        /// Set by SequenceFinished; the tests block on it before asserting.
        /// </summary>
        private readonly ManualResetEventSlim finished = new ManualResetEventSlim();

        public OfflineSchedulerServiceTests()
        {
            // The simulated machine on the configuration that ships with PalPlusApi, as the
            // driver's factory builds it for the script API.
            var machine = PalPlusMachineServiceFactory.CreateSimulatedRemoteOffline(null, false);
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream("Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml"))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                machine.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }

            // A simulated script run takes 200 ms, shared by the samples of a batch.
            machine.GetService<ISimulationService>().ScriptExecutionSimulationTime = TimeSpan.FromMilliseconds(200);
            // The scheduler service comes from a factory built over the configured machine, so the
            // samples run on the simulated configuration set above.
            scheduler = new OfflineSchedulerServiceFactory(new MutableServiceFactory(machine)).GetService<ISampleExecutionService>();
            scheduler.SampleStateChanged += (sender, e) => { lock (changes) { changes.Add(e); } };
            scheduler.SequenceFinished += (sender, e) => finished.Set();
        }

        private static ISampleDescription CreateSample(string script, string sampleId)
        {
            // The sample id is passed as both arguments of Create.
            return SampleDescriptionBuilder.From(Definition.Replace("SCRIPT", script), true).JobBuilder.Create(sampleId, sampleId);
        }

        private IEnumerable<SampleState> StatesOf(string sampleId)
        {
            // Keeps arrival order, so the result is the sample's lifecycle as it was reported.
            return changes.Where(c => c.SampleId == sampleId).Select(c => c.NewState).ToArray();
        }

        [Fact]
        public void RunsABatchOfTwoSamplesToCompletion()
        {
            var batchId = scheduler.ExecuteSampleBatch("client", new[] { CreateSample(ValidScript, "S1"), CreateSample(ValidScript, "S2") });

            // Allows up to 30 s for the whole sequence; false means the finished event never
            // fired.
            Assert.True(finished.Wait(TimeSpan.FromSeconds(30)));
            // The value is 1 because the scheduler is new for this test and this is its first
            // batch.
            Assert.Equal(1u, batchId);
            var lifecycle = new[] { SampleState.Created, SampleState.Queued, SampleState.Running, SampleState.Done };
            Assert.Equal(lifecycle, StatesOf("S1"));
            Assert.Equal(lifecycle, StatesOf("S2"));
            // S1 was listed first, and its events are expected to arrive first.
            Assert.Equal("S1", changes.First().SampleId);
        }

        [Fact]
        public void ASampleAddedRightAfterTheBatchStartsRunsInThatBatch()
        {
            var batchId = scheduler.ExecuteSampleBatch("client", new[] { CreateSample(ValidScript, "S1") });
            // Joins the batch while it is still within its 200 ms simulated run; both samples must
            // have reached Done when the single finished signal arrives.
            scheduler.AddSampleToRunningBatch("client", CreateSample(ValidScript, "S2"), batchId);

            Assert.True(finished.Wait(TimeSpan.FromSeconds(30)));
            var lifecycle = new[] { SampleState.Created, SampleState.Queued, SampleState.Running, SampleState.Done };
            Assert.Equal(lifecycle, StatesOf("S1"));
            Assert.Equal(lifecycle, StatesOf("S2"));
        }
    }
}
