/*
 * Imports a one-cycle method definition with SampleDescriptionBuilder and checks the resulting
 * sample description: script source, metadata flags, parameter values and method hash.
 * CreateSample fixes the method parameter repeats and the sample parameter vial, so each test
 * varies only one of them.
 */
using System;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.ScriptDefinition;
using Xunit;

namespace Telbezo.Palplus.Scripting.Tests
{
    public class MethodImportTests
    {
        /// <summary>
        /// The cycle has method parameters volume and repeats, sample parameter vial, and metadata
        /// that sets WaitForCdsBeforeStart.
        /// </summary>
        private const string Definition = @"<?xml version=""1.0""?>
<MethodDefinition xmlns=""http://telbezo.ch/pal3/integration/v1/"">
  <Cycle name=""Dilute"" version=""1.0.0"" entryPoint=""Dilute"">
    <MethodParameters>
      <DoubleParameterDescription name=""volume"" defaultValue=""5"" minValue=""1"" maxValue=""100"" unitFamily=""Volume"" displayUnit=""uL"" />
      <IntParameterDescription name=""repeats"" defaultValue=""2"" minValue=""1"" maxValue=""10"" />
    </MethodParameters>
    <SampleParameters>
      <StringParameterDescription name=""vial"" defaultValue=""A1"" hasBounds=""false"" />
    </SampleParameters>
    <Metadata><Item name=""WaitForCdsBeforeStart"" value=""true"" /></Metadata>
    <Description>Dilutes a sample</Description>
    <Script>module Dilute procedure Dilute(volume: Volume, repeats: Integer) begin end end</Script>
  </Cycle>
</MethodDefinition>";

        private static ISampleDescription CreateSample(int repeats, string vial)
        {
            // Values are set through the builder's method and sample definitions before Create,
            // which takes the job id and sample name.
            var builder = SampleDescriptionBuilder.From(Definition, true).JobBuilder;
            ((IParameterContainer)builder.MethodDefinition).SetValue("repeats", repeats);
            ((IParameterContainer)builder.SampleDefinition).SetValue("vial", vial);
            return builder.Create("S1", "Sample 1");
        }

        [Fact]
        public void Import_PlainScriptMethodBecomesASampleDescription()
        {
            var sample = CreateSample(3, "B2");

            Assert.Equal("Dilute", sample.MethodName);
            Assert.Equal("S1", sample.JobId);
            var source = Assert.IsType<PlainTextScriptSource>(sample.ScriptSource);
            Assert.Equal("Dilute", source.EntryPoint);
            Assert.StartsWith("module Dilute", source.Data);
            // Only WaitForCdsBeforeStart appears in the metadata, so the chromatograph flag stays
            // false.
            Assert.True(sample.WaitForCdsBeforeStart);
            Assert.False(sample.WaitForChromatographBeforeStart);

            var methodParameters = sample.MethodParameterValues.ToDictionary(p => p.Name);
            Assert.Equal(new[] { "repeats", "volume" }, methodParameters.Keys.OrderBy(k => k));
            Assert.Equal(3, methodParameters["repeats"].Value);
            // volume is never set by CreateSample, yet it still carries a unit.
            Assert.True(methodParameters["volume"].HasUnit);
            // Every method parameter is shared between heads.
            Assert.All(methodParameters.Values, p => Assert.Equal(HeadAssignment.Shared, p.Head));
            Assert.Equal("B2", sample.SampleListParameterValues.Single(p => p.Name == "vial").Value);
        }

        [Fact]
        public void MethodHashFollowsMethodParametersButNotSampleParameters()
        {
            var first = CreateSample(3, "B2");

            // Changing vial from B2 to C7 keeps the hash; changing repeats from 3 to 4 changes it.
            Assert.Equal(first.MethodHash, CreateSample(3, "C7").MethodHash);
            Assert.NotEqual(first.MethodHash, CreateSample(4, "B2").MethodHash);
        }

        [Fact]
        public void DefinitionOfAnOlderSchemaIsRejected()
        {
            // The replace touches only the Cycle's version, since the XML declaration carries 1.0,
            // not 1.0.0.
            var error = Assert.Throws<InvalidOperationException>(() => SampleDescriptionBuilder.From(Definition.Replace("version=\"1.0.0\"", "version=\"0.9\""), true));
            Assert.Equal("Unsupported method definition.", error.Message);
        }
    }
}
