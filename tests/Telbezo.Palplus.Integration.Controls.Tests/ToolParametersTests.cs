/*
 * Loads the configuration packet of the simulated machine's tool LS1 into the tool-parameters view
 * model. It checks what the model shows, what it confirms and how it converts a typed value. Both
 * tests find the tool by name and create a ToolUpdateConfiguration from the packet for its
 * address. They assign it to ControlConfiguration, which fills the parameter list and selected
 * syringe type that the assertions read.
 */
using System.Linq;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Modules;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Tool parameters: the parameters and syringe type of the machine's liquid tool.
    /// </summary>
    public class ToolParametersTests
    {
        [Fact]
        public void ToolParameters_ShowTheToolAndConfirmItsSyringeType()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var tool = driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITool>().Single(t => t.Name == "LS1");
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var configuration = controls.GetToolConfigurationPacket(tool.Address).CreateConfiguration<ToolUpdateConfiguration>();

                var viewModel = new ToolUpdateSourceViewModel();
                viewModel.ControlConfiguration = configuration;

                Assert.Contains(viewModel.GeneralParameters, p => p.ParameterDescription.Name == "StrokesCount");
                Assert.Equal("Syringe10uL", viewModel.SelectedSyringeType.Name);
                // CanSaveErrorMessage is the assertion's message, so a refused save reports why.
                Assert.True(viewModel.CanSave, viewModel.CanSaveErrorMessage);

                bool? confirmed = null;
                // OnFinishInput is set before OkCommand runs. If the command never calls it,
                // confirmed stays null and the next assertion fails.
                viewModel.OnFinishInput = ok => confirmed = ok;
                viewModel.OkCommand.Execute(null);

                Assert.True(confirmed);
                // Confirming writes the address of the selected syringe's machine object into the
                // configuration's NewSyringe.
                Assert.Equal(viewModel.SelectedSyringeType.MachineObject.GetReference().Address, configuration.NewSyringe);
                // The edited configuration goes back to the driver through SaveUserControlData.
                controls.SaveUserControlData(configuration.SaveResult(false));
            }
        }

        [Fact]
        public void ToolParameters_VolumeIsReadInItsUnit()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var tool = driver.Services.GetService<IPalPlusConfigurationService>().QueryModules<ITool>().Single(t => t.Name == "LS1");
                var viewModel = new ToolUpdateSourceViewModel();
                viewModel.ControlConfiguration = driver.Services.GetService<IPalPlusUserControlsService>().GetToolConfigurationPacket(tool.Address).CreateConfiguration<ToolUpdateConfiguration>();

                var volume = viewModel.GeneralParameters.Single(p => p.ParameterDescription.Name == "Volume");
                // The value is entered as text, the way a user types it.
                volume.ParameterValue = "2";

                // GetValue must parse the text as a quantity in the parameter's own unit, so 2
                // stays 2 rather than being rescaled.
                var quantity = (Quantity)volume.GetValue();
                Assert.Equal(volume.ParameterDescription.Unit.UnitSymbol, quantity.Unit.UnitSymbol);
                // Compared to six decimal places because ValueUnit is a double.
                Assert.Equal(2.0, quantity.ValueUnit, 6);
            }
        }
    }
}
