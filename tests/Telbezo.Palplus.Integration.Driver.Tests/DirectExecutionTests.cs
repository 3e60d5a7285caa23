/*
 * Runs activities directly in an execution session on a simulation driver. An activity is created
 * by name, its parameters are set through the indexer, and it is then validated and executed,
 * alone or in an ActivityBatch. Each test opens its own driver and session and disposes both.
 * AssertOutputsComputed is the reusable check that output parameters carry computed values.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Entities;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Direct execution of activities in a session on the simulated machine.
    /// </summary>
    public class DirectExecutionTests
    {
        [Fact]
        public void ValidatesAndExecutesAnActivityAndABatch()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("DirectExecution"))
            {
                var tray = driver.Services.GetConfigurationService().GetModuleByName("Tray1");
                var move = session.CreateActivity("MoveToObject");
                move["Target"] = tray;
                IEnumerable<IActivityValidationMessage> messages;
                // Validate returns whether the activity passes and hands back any validation
                // messages through the out parameter.
                Assert.True(session.Validate(move, out messages));

                var result = session.Execute(move);
                Assert.False(result.HasRuntimeError);

                var position = session.CreateActivity("GetObjectPosition");
                position["Target"] = tray;
                // The batch holds ReadBarcode first and GetObjectPosition second. The results are
                // read in that order, so results[1] is the position query, the one expected to
                // have output.
                var results = session.Execute(new ActivityBatch("DirectExecution batch", new[] { session.CreateActivity("ReadBarcode"), position })).ToArray();
                Assert.Equal(2, results.Length);
                Assert.All(results, r => Assert.False(r.HasRuntimeError));
                Assert.True(results[1].HasOutput);
            }
        }

        [Fact]
        public void OutputParametersComeBackWithWhatTheMachineComputed()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                AssertOutputsComputed(driver);
            }
        }

        /// <summary>
        /// The tray's position and a barcode, not the defaults of the output parameters.
        /// </summary>
        internal static void AssertOutputsComputed(IPalPlusDriver driver)
        {
            // Opens and disposes its own session on the given driver, so the caller keeps
            // ownership of the driver.
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("DirectExecution"))
            {
                var position = session.CreateActivity("GetObjectPosition");
                position["Target"] = driver.Services.GetConfigurationService().GetModuleByName("Tray1");
                Assert.Equal(new EuclideanVector(120, 80, 40, "mm"), session.Execute(position).ReturnValue);
                // Each Execute returns a result whose ReturnValue holds the output. The barcode is
                // cast to string before its prefix is checked.
                Assert.StartsWith("TELBEZO_", (string)session.Execute(session.CreateActivity("ReadBarcode")).ReturnValue);
            }
        }

        [Fact]
        public void AllocatesAVialOfATray()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("DirectExecution"))
            {
                // For the address "TrayHolder1:Slot1:7", the allocated vial is expected to report
                // index 7 and the tray Tray1.
                var vial = session.AllocateVial(driver.Services.GetConfigurationService().GetVial("TrayHolder1:Slot1:7"));

                Assert.Equal(7, vial.Index);
                Assert.Equal("Tray1", vial.Tray.Name);
            }
        }

        [Fact]
        public void ActivityValueOutOfItsBoundsDoesNotValidate()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("DirectExecution"))
            {
                // The reservoir of the purge-and-trap unit is one of 1 to 4.
                var insert = session.CreateActivity("PTInsertISTD");
                // 9 is outside the reservoir range, so validation must fail.
                insert["reservoirNo"] = 9;

                IEnumerable<IActivityValidationMessage> messages;
                Assert.False(session.Validate(insert, out messages));
                // Assert.Single also fails if the bad value produced more than one message, so
                // there must be exactly one finding and it must name reservoirNo.
                Assert.Equal("reservoirNo", Assert.Single(messages).ParameterName);
            }
        }
    }
}
