/*
 * Checks on a simulated driver that the tool-status, logbook, temperature and valve-drive
 * collectors gather rows when the machine changes. WaitFor attaches a row predicate to a collector
 * and activates it. Each test then changes a tool, moves the arm, renames a module or simply
 * waits, and reads CollectedData. Each row carries a Data value and a Key, which the tests cast to
 * a dictionary of the reported fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// The collectors of the tool, temperature and valve-drive controls on the simulated machine.
    /// </summary>
    public class CollectorsTests
    {
        /// <summary>
        /// Activates the collector; the event is set once such a row is collected.
        /// </summary>
        private static ManualResetEventSlim WaitFor(ControlDataCollector collector, Func<ControlDataCollectorRow, bool> row)
        {
            // Returned unset. It becomes set only once a row matching the predicate is in
            // CollectedData.
            var collected = new ManualResetEventSlim();
            collector.NewDataCollected += (sender, e) =>
            {
                // The whole collected list is searched on every event, so a matching row collected
                // earlier still counts after later rows arrive. Nothing here calls PackAndClear,
                // so rows stay in the list.
                if (collector.CollectedData.Any(row))
                {
                    collected.Set();
                }
            };
            // Activated only after the handler is attached, so the first rows already raise it.
            collector.Activate();
            return collected;
        }

        [Fact]
        public void ToolCollectorGetsTheToolChangeOfTheArm()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("Collectors"))
            {
                var configuration = driver.Services.GetConfigurationService();
                var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetToolStatusControlCollector(false);
                // Matches the tool-status row whose Data is that event name and whose Key has
                // IsInHead equal to true.
                var mounted = WaitFor(collector, row => "ConfigurationService_ToolOnHeadToolStatusChanged".Equals(row.Data)
                    && true.Equals(((IDictionary<object, object>)row.Key)["IsInHead"]));
                // SPME1 replaces LS1, which the shipped configuration mounts on the left head.
                var change = session.CreateActivity("ChangeTool");
                change["Tool"] = configuration.GetModuleByName("SPME1");

                session.Execute(change);

                Assert.True(mounted.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("SPME1", configuration.GetMountedToolForHead(PalPlusResourceType.LeftHead).Name);
            }
        }

        [Fact]
        public void LogbookCollectorActivatedAgainCollectsEachEntryOnce()
        {
            using (var driver = Drivers.CreateSimulation())
            using (var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("Collectors"))
            {
                var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetLogbookControlCollector(false);
                // The collector is activated and deactivated once, then WaitFor activates it a
                // second time. Any entry collected twice after that would fail the Id check below.
                collector.Activate();
                collector.Deactivate();
                var collected = WaitFor(collector, row => "NewLogbookEntry".Equals(row.Data));
                var move = session.CreateActivity("MoveToObject");
                move["Target"] = driver.Services.GetConfigurationService().GetModuleByName("Tray1");

                session.Execute(move);

                Assert.True(collected.Wait(TimeSpan.FromSeconds(10)));
                // Entries of the activity that arrive later are collected too.
                Thread.Sleep(1000);
                // Ids come from each logbook row's Key. Equal counts before and after Distinct
                // mean no entry was collected twice.
                var ids = collector.CollectedData.Where(row => "NewLogbookEntry".Equals(row.Data))
                    .Select(row => ((IDictionary<object, object>)row.Key)["Id"]).ToList();
                Assert.Equal(ids.Distinct().Count(), ids.Count);
            }
        }

        [Fact]
        public void TemperatureCollectorGetsTheTemperaturesOfTheSyringeHeater()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetTemperatureChartControlCollector(false);
                // Temperature rows are the ones whose Data is a Quantity.
                var measured = WaitFor(collector, row => row.Data is Base.Units.Quantity);

                // The simulation reports its first temperatures 10 s after the driver connected.
                Assert.True(measured.Wait(TimeSpan.FromSeconds(30)));
                // The key of a temperature row is a string dictionary that names and describes the
                // module.
                var module = (IDictionary<string, string>)collector.CollectedData.First(row => row.Data is Base.Units.Quantity).Key;
                Assert.Equal("SyringeHeater1", module["Name"]);
                Assert.Equal("Syringe", module["Description"]);
            }
        }

        [Fact]
        public void ValveDrivesCollectorGetsAChangeOfTheValveDrive()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var configuration = driver.Services.GetConfigurationService();
                var valveDrive = configuration.GetModuleByName("ValveDrive1");
                var collector = driver.Services.GetService<IPalPlusUserControlsService>().GetValveDrivesControlCollector(false);
                // The valve-drive row expected after the rename has Data equal to the string
                // False.
                var changed = WaitFor(collector, row => "False".Equals(row.Data));

                Assert.True(configuration.RenameModule(valveDrive, "ValveDriveA"));

                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
                var row = (IDictionary<string, string>)collector.CollectedData.First(r => "False".Equals(r.Data)).Key;
                // The row identifies the drive by its object id under GUID, not by the name that
                // just changed.
                Assert.Equal(valveDrive.ObjectId.ToString(), row["GUID"]);
            }
        }
    }
}
