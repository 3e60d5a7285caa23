using System;
using System.IO;
using System.Linq;
using Telbezo.Palplus.Scheduler.JobExecution;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Xunit;

namespace Telbezo.Palplus.Scheduler.Tests
{
    public class ScriptStorageServiceTests : IDisposable
    {
        private const string WashAt = "<MethodDefinition xmlns=\"http://telbezo.ch/pal3/integration/v1/\"><Cycle name=\"WashAt\" version=\"1.0.0\" entryPoint=\"WashAt\"><MethodParameters>"
            + "<IntParameterDescription name=\"washCycles\" defaultValue=\"2\" minValue=\"0\" maxValue=\"10\" hasBounds=\"true\" hasDefault=\"true\" />"
            + "<ReferenceParameterDescription name=\"washTarget\"><Enumeration><Option name=\"Wash vials\"><Reference>description?name=WashVialDescription</Reference></Option></Enumeration></ReferenceParameterDescription>"
            + "</MethodParameters><SampleParameters /><Script>module WashAt procedure WashAt(washCycles: Integer, washTarget: WashVial) begin end end</Script></Cycle></MethodDefinition>";

        private readonly string directory = Path.Combine(Path.GetTempPath(), "ScriptStorageServiceTests-" + Guid.NewGuid());

        static ScriptStorageServiceTests()
        {
            // As the scheduler service does on start, before scripts are imported.
            SyntaxAnalyzer.LoadGrammarAtStartup();
        }

        public void Dispose()
        {
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        /// <summary>
        /// A reference parameter has no default: its method holds it unset, also once saved.
        /// </summary>
        [Fact]
        public void S2_AMethodHoldsEveryParameterOfItsScriptWithAnUnsetReferenceNull()
        {
            var storage = new ScriptStorageService(directory, Path.Combine(directory, "UsbDisk"));
            storage.ImportScriptXml("WashAt", WashAt);
            storage.CreateMethod("WashAt", "WashAt");
            storage.SaveMethod(storage.GetMethod("WashAt"));

            IMethodDescription method = storage.GetMethod("WashAt");
            Assert.Equal(new[] { "washCycles", "washTarget" }, method.Parameters.Select(parameter => parameter.Name).OrderBy(name => name));
            Assert.Null(method.GetValue("washTarget"));
        }
    }
}
