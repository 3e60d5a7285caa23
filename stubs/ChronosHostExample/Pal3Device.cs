// Host example: the PAL3 device the sample-scheduling host hands to PAL tasks. It reaches the
// machine through the integration driver: by default the simulated machine on the shipped
// configuration (Configuration/moduleConfig.xml beside the binaries). What the machine reports as
// its status while a task runs goes to the run log.
using System;
using System.IO;
using JaldaVo.Chronos.Plugin;
using Telbezo.Palplus.Integration.Driver;

namespace ChronosHostExample
{
    public sealed class Pal3Device : IPAL3Services, IHaveRunlogOutput, IDisposable
    {
        private readonly IPalPlusDriver mDriver;

        public Pal3Device(IPalPlusDriver driver)
        {
            mDriver = driver;
            mDriver.StatusMessageChanged += OnStatusMessageChanged;
        }

        /// <summary>A device on the simulated machine, loaded with the configuration shipped beside the binaries.</summary>
        public static Pal3Device CreateSimulated()
        {
            string configuration = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration", "moduleConfig.xml");
            return new Pal3Device(ScriptingFactory.CreateSimpleSimulationDriver(configuration, false));
        }

        public IPalPlusDriver Driver => mDriver;

        public IPal3Options Options { get; } = new Pal3Options();

        public IPalPlusConfigurationService ConfigService => mDriver.Services.GetService<IPalPlusConfigurationService>();

        public event Action<string> WriteToRunlog;

        private void OnStatusMessageChanged(object sender, StatusMessageEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Message))
            {
                WriteToRunlog?.Invoke(e.Message);
            }
        }

        public void Dispose()
        {
            mDriver.StatusMessageChanged -= OnStatusMessageChanged;
            mDriver.Dispose();
        }

        private class Pal3Options : IPal3Options
        {
            public bool ResetBeforeSequence { get; set; }

            public bool AlwaysResetAfterSequence { get; set; }
        }
    }
}
