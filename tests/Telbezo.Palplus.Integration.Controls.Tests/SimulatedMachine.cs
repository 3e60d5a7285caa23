/*
 * Builds simulation drivers for the control tests from the configuration embedded in the driver
 * assembly. It also loads a small script method into a driver's scheduler and blocks until a view
 * model raises a given property change. CreateDriver comes first, and LoadMethod takes the driver
 * it returns. WaitForChange takes view models the tests build around that driver. Each call opens
 * and closes its own stream or wait handle, so the helpers share no state between calls.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// The driver's simulated machine on the configuration that ships with the driver, and a small
    /// script method the scheduler takes.
    /// </summary>
    internal static class SimulatedMachine
    {
        /// <summary>
        /// Manifest resource name inside the driver assembly. CreateDriver opens it from the
        /// assembly that defines ScriptingFactory, so the name must match a resource embedded in
        /// that assembly.
        /// </summary>
        private const string ShippedConfiguration = "Telbezo.Palplus.Integration.Driver.Resources.moduleConfig.xml";

        /// <summary>
        /// A method named Dilute with one integer parameter, repeats, which defaults to 2 and is
        /// limited to 1 through 10. It has no sample parameters and an empty procedure body.
        /// </summary>
        private const string Method = @"<?xml version=""1.0""?>
<Cycle xmlns=""http://telbezo.ch/pal3/integration/v1/"" name=""Dilute"" version=""1.0.0"" entryPoint=""Dilute"">
  <MethodParameters>
    <IntParameterDescription name=""repeats"" defaultValue=""2"" minValue=""1"" maxValue=""10"" />
  </MethodParameters>
  <SampleParameters />
  <Description>Dilutes a sample</Description>
  <Script>module Dilute procedure Dilute(repeats: Integer) begin end end</Script>
</Cycle>";

        /// <summary>
        /// The stream is disposed as soon as the factory returns, so the configuration has to be
        /// read inside the call. The second argument is false here; ControlDataTests passes true
        /// when it expects the information-center form to be open.
        /// </summary>
        internal static IPalPlusDriver CreateDriver()
        {
            using (var configuration = typeof(ScriptingFactory).Assembly.GetManifestResourceStream(ShippedConfiguration))
            {
                return ScriptingFactory.CreateSimpleSimulationDriver(configuration, false);
            }
        }

        /// <summary>
        /// The method text is encoded as UTF-8 and handed to the scheduler service. The returned
        /// string is the name the tests queue runs by.
        /// </summary>
        internal static string LoadMethod(IPalPlusDriver driver, string method = Method)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(method)))
            {
                return driver.Services.GetService<IPalPlusSchedulerService>().LoadMethodOrScript(stream);
            }
        }

        /// <summary>
        /// Collector rows reach the view models on a worker task: waits until the view model
        /// announces the property.
        /// </summary>
        internal static bool WaitForChange(INotifyPropertyChanged viewModel, string propertyName, Action action)
        {
            using (var changed = new ManualResetEventSlim())
            {
                PropertyChangedEventHandler handler = (sender, e) =>
                {
                    if (e.PropertyName == propertyName)
                    {
                        changed.Set();
                    }
                };
                // The handler is attached before the action runs, so a change raised during the
                // action or right after it is not missed.
                viewModel.PropertyChanged += handler;
                try
                {
                    action();
                    // Returns false if the property is not announced within 30 s. Changes to other
                    // properties never set the event.
                    return changed.Wait(TimeSpan.FromSeconds(30));
                }
                finally
                {
                    // Detached in finally, on success, timeout or exception alike, so the view
                    // model stops calling into the handler before the wait handle is disposed.
                    viewModel.PropertyChanged -= handler;
                }
            }
        }
    }
}
