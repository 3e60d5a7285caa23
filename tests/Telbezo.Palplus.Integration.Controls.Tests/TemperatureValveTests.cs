/*
 * Checks that the temperature-chart and valve-drive view models take the packages their collectors
 * gather on a simulated driver. Each test activates a collector through Activate and waits for the
 * event it signals. It then moves the collected rows into the view model with PackAndClear and
 * Update. SimulatedMachine.WaitForChange provides that wait, because the view model applies the
 * rows on a worker task.
 */
using System;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel;
using Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Temperature chart and valve-drive diagram on the collectors of the driver's simulated machine.
    /// </summary>
    public class TemperatureValveTests
    {
        /// <summary>
        /// The handler is hooked before Activate so the first collection cannot slip past. The
        /// event is set on any collected row, not on a particular kind.
        /// </summary>
        private static ControlDataCollector Activate(ControlDataCollector collector, ManualResetEventSlim collected)
        {
            collector.NewDataCollected += (sender, e) => collected.Set();
            collector.Activate();
            return collector;
        }

        [Fact]
        public void TemperatureChart_DrawsTheTemperaturesOfTheSyringeHeater()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            using (var measured = new ManualResetEventSlim())
            {
                var collector = Activate(driver.Services.GetService<IPalPlusUserControlsService>().GetTemperatureChartControlCollector(false), measured);
                // The simulation reports its first temperatures 10 s after the driver connected.
                Assert.True(measured.Wait(TimeSpan.FromSeconds(30)));

                var viewModel = new TemperatureChartControlViewModel();
                // AreModulesAvailable is the property whose change shows the package reached the
                // view model. The assertions below read state only after it.
                Assert.True(SimulatedMachine.WaitForChange(viewModel, "AreModulesAvailable", () => viewModel.Update(collector.PackAndClear())));

                // Exactly one temperature module is expected, SyringeHeater1, and its line series
                // must be the chart model's only series.
                var module = Assert.Single(viewModel.TemperatureModules);
                Assert.Equal("SyringeHeater1", module.TemperatureModule.Name);
                Assert.Equal("Syringe", module.TemperatureModule.Description);
                Assert.Same(module.LineSeries, viewModel.Model.Series.Single());
            }
        }

        [Fact]
        public void ValveDriveDiagram_TakesTheStateTheDriverReportsForTheValveDrive()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            using (var changed = new ManualResetEventSlim())
            {
                // The diagram's drive as the shipped configuration, read offline, holds it.
                var offline = PalPlusMachineServiceFactory.CreateSimulatedOffline();
                // The same embedded configuration is read into an offline machine service. The
                // diagram's valve drive is built from the offline machine object named
                // ValveDrive1, not from the live driver.
                using (var stream = typeof(ScriptingFactory).Assembly.GetManifestResourceStream("Telbezo.Palplus.Integration.Driver.Resources.moduleConfig.xml"))
                using (var provider = new StreamPalPlusDataProvider(stream))
                {
                    offline.GetService<IMachineOfflineService>().ReadConfiguration(provider);
                }
                var viewModel = new ValveDrivesViewModel();
                // ShowLocation starts as true so the test can see the collected update turn it
                // off.
                var valveDrive = new NoneValveDriveViewModel(offline.GetService<IMachineDataService>().GetMachineObjectByName("ValveDrive1").Single()) { ShowLocation = true };
                viewModel.ValveDrives.Add(valveDrive);
                var collector = Activate(driver.Services.GetService<IPalPlusUserControlsService>().GetValveDrivesControlCollector(false), changed);

                var configurationService = driver.Services.GetService<IPalPlusConfigurationService>();
                // Renaming ValveDrive1 on the live driver makes the collector gather a valve-drive
                // row, which sets the event.
                Assert.True(configurationService.RenameModule(configurationService.GetModuleByName("ValveDrive1"), "ValveDriveA"));
                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));

                Assert.True(SimulatedMachine.WaitForChange(valveDrive, "ShowLocation", () => viewModel.Update(collector.PackAndClear())));
                // WaitForChange only proves that ShowLocation was announced. This checks that the
                // update set it to false.
                Assert.False(valveDrive.ShowLocation);
            }
        }
    }
}
