/*
 * Loads a method into a simulated driver, opens its parameters in the method editor view model,
 * edits them and saves them back through the user controls service. The editor's configuration
 * comes from a packet that the service builds for the method name. After saving, the scheduler's
 * stored method parameters must show the edits. A second test checks that validation reports
 * nothing for a valid value.
 */
using System.Linq;
using Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// Method editor: the parameters of a method in the driver's method store are edited and
    /// saved back through the driver.
    /// </summary>
    public class MethodEditorTests
    {
        /// <summary>
        /// The cycle declares three method parameters: repeats, an integer from 1 to 10 with
        /// default 2; washTarget, limited to objects of WashVialDescription; and tool, limited to
        /// objects with the ITool capability. The script procedure takes the same three names, and
        /// its body is empty.
        /// </summary>
        private const string Method = @"<?xml version=""1.0""?>
<Cycle xmlns=""http://telbezo.ch/pal3/integration/v1/"" name=""WashAt"" version=""1.0.0"" entryPoint=""WashAt"">
  <MethodParameters>
    <IntParameterDescription name=""repeats"" defaultValue=""2"" minValue=""1"" maxValue=""10"" />
    <ReferenceParameterDescription name=""washTarget""><Enumeration><Option name=""Wash vials""><Reference>description?name=WashVialDescription</Reference></Option></Enumeration></ReferenceParameterDescription>
    <ReferenceParameterDescription name=""tool""><Enumeration><Option name=""Tools""><Reference>capability?name=ITool</Reference></Option></Enumeration></ReferenceParameterDescription>
  </MethodParameters>
  <SampleParameters />
  <Script>module WashAt procedure WashAt(repeats: Integer, washTarget: WashVial, tool: ITool) begin end end</Script>
</Cycle>";

        [Fact]
        public void MethodEditor_EditedParameterIsCheckedAndSavedToTheMethod()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var methodName = SimulatedMachine.LoadMethod(driver, Method);
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var configuration = controls.GetMethodEditorConfigurationPacket(methodName).CreateConfiguration<MethodEditorConfiguration>();

                var editor = new MethodViewModel();
                editor.Load(configuration);

                // Reference parameters list the machine's objects of their description or capability.
                var washTarget = Assert.IsType<MachineObjectParameterViewModel>(editor.Parameters.Single(p => p.DisplayName == "washTarget"));
                // The wash-target choices are the machine's objects of that description, in the
                // order asserted.
                Assert.Equal(new[] { "Wash1", "Wash2" }, washTarget.EnumValues.Select(o => o.ObjectName));
                var tool = Assert.IsType<MachineObjectParameterViewModel>(editor.Parameters.Single(p => p.DisplayName == "tool"));
                Assert.Equal(new[] { "HS1", "LS1", "LS2", "Pip1000", "SPME1" }, tool.EnumValues.Select(o => o.ObjectName));
                // The last wash vial (Wash2) and the first tool (HS1) are chosen, so the saved
                // values can be told apart from the first choices.
                washTarget.Value = washTarget.EnumValues.Last();
                tool.Value = tool.EnumValues.First();

                var repeats = editor.Parameters.Single(p => p.DisplayName == "repeats");
                // 20 is above the maximum of 10, so the editor must not be closable until the
                // value is valid again.
                repeats.Value = "20";
                Assert.False(editor.CanCloseMethodEditor);
                repeats.Value = "5";
                Assert.True(editor.CanCloseMethodEditor);
                // IsDirty records that the method differs from what was loaded.
                Assert.True(editor.IsDirty);

                // The configuration produces the result to save, and SaveUserControlData sends it
                // to the driver. Without this call the scheduler still holds the old values.
                controls.SaveUserControlData(configuration.SaveResult(false));

                var scheduler = driver.Services.GetService<IPalPlusSchedulerService>();
                Assert.Equal(5, scheduler.GetMethodParameters(methodName).GetValue<int>("repeats"));
                Assert.Equal("Wash2", scheduler.GetMethodParameters(methodName).GetValue<IModuleReference>("washTarget").Name);
            }
        }

        [Fact]
        public void MethodEditor_ValidationLeavesNoErrorOnAValidValue()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var methodName = SimulatedMachine.LoadMethod(driver, Method);
                var configuration = driver.Services.GetService<IPalPlusUserControlsService>().GetMethodEditorConfigurationPacket(methodName).CreateConfiguration<MethodEditorConfiguration>();
                var editor = new MethodViewModel();
                editor.Load(configuration);

                var repeats = editor.Parameters.Single(p => p.DisplayName == "repeats");
                repeats.Value = "5";
                Assert.DoesNotContain(editor.Validate(), r => r.DisplayName == "repeats");
                // A valid value leaves Error as an empty string, not null.
                Assert.Equal(string.Empty, repeats.Error);
            }
        }
    }
}
