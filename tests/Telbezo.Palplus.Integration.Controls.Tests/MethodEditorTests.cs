using System.Linq;
using Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Xunit;

namespace Telbezo.Palplus.Integration.Controls.Tests
{
    /// <summary>
    /// C1 method editor: the parameters of a method in the driver's method store are edited and
    /// saved back through the driver.
    /// </summary>
    public class MethodEditorTests
    {
        [Fact]
        public void MethodEditor_EditedParameterIsCheckedAndSavedToTheMethod()
        {
            using (var driver = SimulatedMachine.CreateDriver())
            {
                var methodName = SimulatedMachine.LoadMethod(driver);
                var controls = driver.Services.GetService<IPalPlusUserControlsService>();
                var configuration = controls.GetMethodEditorConfigurationPacket(methodName).CreateConfiguration<MethodEditorConfiguration>();

                var editor = new MethodViewModel();
                editor.Load(configuration);

                var repeats = editor.Parameters.Single();
                Assert.Equal("repeats", repeats.DisplayName);
                repeats.Value = "20";
                Assert.False(editor.CanCloseMethodEditor);
                repeats.Value = "5";
                Assert.True(editor.CanCloseMethodEditor);
                Assert.True(editor.IsDirty);

                controls.SaveUserControlData(configuration.SaveResult(false));

                var scheduler = driver.Services.GetService<IPalPlusSchedulerService>();
                Assert.Equal(5, scheduler.GetMethodParameters(methodName).GetValue<int>("repeats"));
            }
        }
    }
}
