/*
 * Exercises the logbook, the signals service and the gantry service of a simulation driver, each
 * test with its own driver. Every test follows one order: subscribe to the service's event,
 * trigger the change, then wait on a ManualResetEventSlim with a timeout, so a missing event fails
 * the test instead of hanging it. The door test reaches the machine behind the driver through
 * reflection to make the simulation emit an input signal.
 */
using System;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.Gantry;
using Telbezo.Palplus.Integration.Driver.Signals;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// The logbook a run writes, the chromatograph signals and the gantry of the shipped machine.
    /// </summary>
    public class LogbookSignalsGantryTests
    {
        [Fact]
        public void AnExecutedActivityWritesALogbookEntry()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("LogbookSignalsGantry"))
            {
                var logbook = driver.Services.GetService<LogBook.IPalPlusLogbookDataService>();
                var added = new ManualResetEventSlim();
                // Subscribed before Execute, so the entry for this activity cannot be added
                // unseen.
                logbook.NewEntryAdded += (sender, e) => added.Set();
                var move = session.CreateActivity("MoveToObject");
                move["Target"] = driver.Services.GetConfigurationService().GetModuleByName("Tray1");

                session.Execute(move);

                Assert.True(added.Wait(TimeSpan.FromSeconds(10)));
                // Checks only that the newest entry's message mentions the activity name.
                Assert.Contains("MoveToObject", logbook.GetNewestEntries(1).Single().Message);
            }
        }

        [Fact]
        public void SetsTheReadySignalAndListsTheInjectSignalOfTheChromatograph()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var signals = driver.Services.GetSignalsService();
                Assert.Equal("GC1", signals.GetGasChromatographs().Single().Name);
                // The shipped machine has no LC.
                Assert.Empty(signals.GetLiquidChromatographs());
                Assert.Equal("GC1Injected", signals.GetChromatographInjectSignals(ChromatographType.GC).Single().Name);
                var ready = signals.GetChromatographReadySignals(ChromatographType.GC).Single();
                Assert.Equal("GC1Ready", ready.Name);
                // The signal's state is read through its IModule view, from the "SignalOn"
                // property. It starts off.
                Assert.False((bool)((IModule)ready)["SignalOn"]);
                var changed = new ManualResetEventSlim();
                signals.SignalChanged += (sender, e) => changed.Set();

                signals.SetSignal(ready, true);

                // SetSignal must raise SignalChanged and leave SignalOn true.
                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
                Assert.True((bool)((IModule)ready)["SignalOn"]);
            }
        }

        [Fact]
        public void AWaitAfterACanceledWaitReceivesTheSignal()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var signals = driver.Services.GetSignalsService();
                var ready = signals.GetChromatographReadySignals(ChromatographType.GC).Single();
                // Cancels while nothing is waiting. The call still returns true, and the wait that
                // follows must not be affected by it.
                Assert.True(signals.CancelWaitingSignal(ready));

                var wait = System.Threading.Tasks.Task.Run(() => signals.WaitForSignal(ready, TimeSpan.FromSeconds(30)));
                var state = false;
                // Toggles the signal every 200 ms until the wait task finishes, so the wait sees
                // both states and the changes between them. The assertion below then tells a
                // received signal apart from any other result.
                while (!wait.Wait(TimeSpan.FromMilliseconds(200)))
                {
                    state = !state;
                    signals.SetSignal(ready, state);
                }

                Assert.Equal(Implementation.WaitForSignalResult.SignalReceived, wait.Result);
            }
        }

        [Fact]
        public void GantryReportsTheDoorOpenedOnItsInput()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var gantry = driver.Services.GetGantryConfigurationService();
                gantry.Initialize();
                // Initialize comes before reading DoorStatus, which starts out Closed.
                Assert.Equal(DoorState.Closed, gantry.DoorStatus);
                var opened = new ManualResetEventSlim();
                gantry.DoorStateChanged += (sender, e) =>
                {
                    if (e.DoorStatus == DoorState.Open)
                    {
                        opened.Set();
                    }
                };
                // Type.GetProperty with only a name finds public properties, so this property is
                // public on the driver's runtime type and is reached without referencing that
                // type.
                var machine = (IServiceFactory)driver.GetType().GetProperty("PalPlusServices").GetValue(driver);

                // The simulation sends the signal of the door input TTLIn1 of the shipped machine.
                machine.GetService<ISimulationService>().TestEmitSignal(new Guid("9660e4db-6c62-5685-aa60-b80ccccfac84"), false);

                // The handler only sets the event for DoorState.Open, so a change to any other
                // state leaves this wait to time out.
                Assert.True(opened.Wait(TimeSpan.FromSeconds(10)));
            }
        }

        [Fact]
        public void SwitchesFansLightAndDoorOfTheGantry()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var gantry = driver.Services.GetGantryConfigurationService();
                // Started without a module, the service finds the gantry's I/O extension itself.
                gantry.Initialize();
                Assert.Equal(LightOperatingMode.Off, gantry.LightOperatingMode);
                Assert.Equal(0, gantry.SecondLightColor.R);

                // Only Fan1 is switched; Fan2 is then checked to have stayed Off.
                gantry.SwitchFan(FanResource.Fan1, true);
                Assert.Equal(FanState.Running, gantry.GetFanState(FanResource.Fan1));
                Assert.Equal(FanState.Off, gantry.GetFanState(FanResource.Fan2));
                gantry.DimLight(0.5);
                // The dim value reads back exactly as set, 0.5.
                Assert.Equal(0.5, gantry.ActualValueDimLight);
                gantry.SetFirstLightRgb(255, 0, 0);
                Assert.Equal(255, gantry.FirstLightColor.R);
                // Each light setter changes only its own value.
                Assert.Equal(0.5, gantry.ActualValueDimLight);
                Assert.Equal(DoorState.Closed, gantry.DoorStatus);
                // ConvertTo turns the inside temperature into °C. With precision 1, xUnit compares
                // both values rounded to one decimal place.
                Assert.Equal(25, gantry.ActualTemperatureInside.ConvertTo("°C").Value, 1);
            }
        }
    }
}
