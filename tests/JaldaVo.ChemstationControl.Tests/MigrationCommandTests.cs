/*
 * Lays out a sequence file, a methods folder and a data folder under a temporary root. It then
 * runs ChemStationHost.exe in a new application domain with those three paths and a container
 * path. Each test checks the exit code, the files copied into the container and the text written
 * to the console, which is captured in mOutput.
 */
using System;
using System.IO;
using Xunit;

namespace JaldaVo.ChemstationControl.Tests
{
    /// <summary>
    /// The plug-in finds the migration dialog beside the entry assembly, so each test runs the
    /// ChemStation host stand-in as the entry assembly of its own application domain.
    /// </summary>
    public class MigrationCommandTests : IDisposable
    {
        private readonly string mRoot = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly StringWriter mOutput = new StringWriter();

        public MigrationCommandTests()
        {
            Directory.CreateDirectory(Path.Combine(mRoot, "methods", "DEF_LC.M"));
            Directory.CreateDirectory(Path.Combine(mRoot, "data", "RUN1.D"));
            File.WriteAllText(Path.Combine(mRoot, "Exptest.S"), "[Sequence]");
            File.WriteAllText(Path.Combine(mRoot, "methods", "DEF_LC.M", "DEF_LC.MTH"), "Flow=1");
            File.WriteAllText(Path.Combine(mRoot, "data", "RUN1.D", "RUN.LOG"), "Vial 1");
        }

        public void Dispose()
        {
            Directory.Delete(mRoot, true);
        }

        private int RunCommand(string container)
        {
            // The domain uses the test's base directory so that the host executable and its
            // assemblies resolve. The finally block unloads it even when the run throws.
            var domain = AppDomain.CreateDomain("ChemStation", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                // TextWriter derives from MarshalByRefObject, so the other domain gets a proxy,
                // and what it writes lands in this writer.
                domain.SetData("output", mOutput);
                domain.DoCallBack(SetOutput);
                return domain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChemStationHost.exe"),
                    new[] { Path.Combine(mRoot, "Exptest.S"), Path.Combine(mRoot, "methods"), Path.Combine(mRoot, "data"), container });
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Static, so DoCallBack needs no instance of the test class in the other domain; it
        /// redirects that domain's Console.
        /// </summary>
        private static void SetOutput()
        {
            Console.SetOut((TextWriter)AppDomain.CurrentDomain.GetData("output"));
        }

        [Fact]
        public void CommandMigratesSequenceMethodsAndDataIntoContainer()
        {
            var container = Path.Combine(mRoot, "container");

            Assert.Equal(0, RunCommand(container));

            // Each method and data folder lands directly in the container, without the methods or
            // data level above it.
            Assert.True(File.Exists(Path.Combine(container, "Exptest.S")));
            Assert.True(File.Exists(Path.Combine(container, "DEF_LC.M", "DEF_LC.MTH")));
            Assert.True(File.Exists(Path.Combine(container, "RUN1.D", "RUN.LOG")));
        }

        [Fact]
        public void NonEmptyContainerIsRefused()
        {
            var container = Path.Combine(mRoot, "container");
            Directory.CreateDirectory(container);
            File.WriteAllText(Path.Combine(container, "old.txt"), "");

            Assert.Equal(1, RunCommand(container));

            Assert.Contains("Error -1: Error during container migration: Container directory is not empty", mOutput.ToString());
            Assert.False(File.Exists(Path.Combine(container, "Exptest.S")));
        }
    }
}
