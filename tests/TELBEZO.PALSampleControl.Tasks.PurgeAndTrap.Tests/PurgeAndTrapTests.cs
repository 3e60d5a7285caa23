/*
 * Checks all purge-and-trap tasks against the purge-and-trap unit of a simulated machine. xUnit
 * builds a new instance for each test, so each test gets its own host, device and run log, and
 * Dispose releases the device. The Run helper creates a task, sets its parameters and targets
 * every task at PurgeAndTrap1. The tests cover the message each task returns, the one activity
 * line each task sends, the refusal when there is no device, and the joined error text of a failed
 * script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChronosHostExample;
using JaldaVo.Chronos.Plugin;
using Xunit;

namespace TELBEZO.PALSampleControl.Tasks.PurgeAndTrap.Tests
{
    /// <summary>The purge-and-trap tasks on the simulated machine's purge-and-trap unit, as the host example runs them.</summary>
    public sealed class PurgeAndTrapTests : IDisposable
    {
        private readonly PluginHost mHost = new PluginHost();
        private readonly Pal3Device mDevice = Pal3Device.CreateSimulated();
        private readonly List<string> mRunlog = new List<string>();

        public PurgeAndTrapTests()
        {
            mHost.Devices.Add(mDevice);
        }

        public void Dispose()
        {
            mDevice.Dispose();
        }

        /// <summary>
        /// Parameters are "Name=Value" strings, and the value taken is only the text between the
        /// first and second '='. Target=PurgeAndTrap1 is appended after the caller's parameters, so
        /// it is always set last.
        /// </summary>
        private string Run(Type type, params string[] parameters)
        {
            var task = (ITask)mHost.Create(type, mRunlog.Add);
            foreach (string parameter in parameters.Concat(new[] { "Target=PurgeAndTrap1" }))
            {
                string[] nameValue = parameter.Split('=');
                mHost.SetParameter(task, nameValue[0], nameValue[1]);
            }
            return mHost.Run(task, mRunlog.Add);
        }

        [Fact]
        public void EachTaskSendsItsActivityToTheUnitAndReportsTheResult()
        {
            // The assertion expects exactly 20 exported types in the task assembly that implement
            // ITaskForDevice. Adding or removing a task changes this count.
            Type[] tasks = typeof(PTReset).Assembly.GetExportedTypes().Where(typeof(ITaskForDevice).IsAssignableFrom).ToArray();
            Assert.Equal(20, tasks.Length);
            foreach (Type task in tasks)
            {
                // The log is shared by the whole test, so it is cleared before each task to let
                // Single() see only that task's activity.
                mRunlog.Clear();
                Assert.Equal("Running " + task.Name + " Task.", Run(task));
                Assert.StartsWith("Activity " + task.Name + " ", mRunlog.Single());
                Assert.Contains("target=[ModuleReference: objectName=PurgeAndTrap1,", mRunlog.Single());
            }

            mRunlog.Clear();
            // 240 reaches the unit as 240 + 273.15 = 513.15 K, and trapBakeTime was never set but
            // is still sent as 600 s.
            Run(typeof(PTSetMethod), "DesorbTemperature=240", "AutomaticCycle=true");
            Assert.Contains(" desorbTemperature=513.15 K ", mRunlog.Single());
            Assert.Contains(" automaticCycle=True ", mRunlog.Single());
            Assert.Contains(" trapBakeTime=600 s ", mRunlog.Single());
        }

        [Fact]
        public void TaskWithoutDeviceIsRefused()
        {
            // With no device registered, the run fails with a MissingFieldException whose message
            // names the Autosampler.
            mHost.Devices.Clear();

            var refused = Assert.Throws<MissingFieldException>(() => Run(typeof(PTLeakCheck)));

            Assert.Contains("Autosampler", refused.Message);
        }

        [Fact]
        public void ScriptErrorReachesTheUserAsTheJoinedMessagesOfItsTrace()
        {
            // Both values are out of range, and both are reported, not only the first. Each error
            // becomes one line of "task parameter: text" with the camel-case parameter name, and
            // each line ends in a newline.
            var error = Assert.Throws<ArgumentException>(() => Run(typeof(PTInsertISTD), "ReservoirNo=7", "LoadingTime=300"));

            Assert.Equal("PTInsertISTD reservoirNo: The value 7 is above the maximum 4" + Environment.NewLine
                         + "PTInsertISTD loadingTime: The value 300 s is above the maximum 120" + Environment.NewLine, error.Message);
            // An empty log shows that the failed check stops the task before any activity is sent.
            Assert.Empty(mRunlog);
        }
    }
}
