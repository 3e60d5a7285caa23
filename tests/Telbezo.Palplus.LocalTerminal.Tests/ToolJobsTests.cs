using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Tools on the simulated machine, started from the main menu as a user does: change, park
    /// and mount a tool, change the dilutor syringe, set the syringe adapter, replace unavailable
    /// tools. (Change syringe, release tool and rename syringe type: ToolCalibrationJobsTests.)
    /// </summary>
    public sealed class ToolJobsTests : MenuJobsTestBase
    {
        /// <summary>
        /// Change tool: with the tool taken off by hand, Check Teaching asks for a tool; Change
        /// Tool picks the park station's tool onto the head and the check goes on. Check Tool
        /// Calibration then checks the new tool, not calibrated yet.
        /// </summary>
        [Fact]
        public void ChangesToTheToolOfTheParkStationBeforeCheckingTeaching()
        {
            ReleaseToolByHand();
            Controller.ExecuteUserAction(((MainScreenModel)Screen).MaintenanceCheckTeachingMenuAction);
            Pump();
            var change = ScreenOf<ChangeToolScreenModel>();
            Run(TerminalResources.MenuItem_ChangeTool);
            Assert.Equal(change.Tool.Name, MountedToolName());
            Assert.True(Data.GetMachineObjectByName("ToolControl1").Single().GetValue<bool>("ToolPresent"));
            ScreenOf<CheckModuleScreenModel>();

            Screen.HandleHomeButtonPressed();
            Pump();
            Run(TerminalResources.StatusText_CheckToolCalibration);
            Assert.Contains(change.Tool.Name, ScreenOf<CheckToolCalibrationScreenModel>().TitleDescription);
            Assert.Empty(dialogs);
        }

        /// <summary>
        /// Park tool: changing to another tool parks the mounted one in the first free slot of the
        /// park station before the new tool is picked.
        /// </summary>
        [Fact]
        public void ParksTheMountedToolInAFreeSlotWhenTheToolIsChanged()
        {
            Controller.ActivateDialogScreen(new ChangeToolScreenView(), new ChangeToolScreenModel(TerminalResources.StatusText_CheckTeaching)
            {
                Tool = Data.GetMachineObjectByName("Pip1000").Single(),
                RobotArmModel = Controller.DefaultRobotArmModel,
                NextNavigation = ChangeToolScreenModel.WorkflowNavigation.None,
            });
            Pump();
            Run(TerminalResources.MenuItem_ChangeTool);
            Assert.Equal("Pip1000", MountedToolName());
            Assert.Equal("LS1", Data.GetMachineObject(Data.GetMachineObjectByName("ParkSlot1").Single().Children.Single()).Name);
            Assert.Empty(Data.GetMachineObjectByName("ParkSlot3").Single().Children);
        }

        /// <summary>
        /// Mount tool: teaching the park station without a tool on the head starts with the mount
        /// page; Mount Tool puts the tool back and the first slot's teach page follows.
        /// </summary>
        [Fact]
        public void MountsTheToolBeforeTeachingTheParkStation()
        {
            ReleaseToolByHand();
            ChangeRole("LaboratorySupervisor");
            OpenModule("ParkStation1");
            Run(TerminalResources.MenuItem_TeachModule);
            Assert.StartsWith(TerminalResources.TitleDescription_MountTool, ScreenOf<MountUnmountToolScreenModel>().TitleDescription);
            Run(TerminalResources.MenuItem_MountTool);
            Assert.Equal("LS1", MountedToolName());
            Assert.IsType<ParkstationTeachScreenModel>(Screen);
        }

        /// <summary>Change dilutor syringe: the dilutor's instruction page, then back on its screen.</summary>
        [Fact]
        public void ChangesTheSyringeOfTheDilutor()
        {
            OpenModule("Dilutor1");
            Run(TerminalResources.MenuItem_ChangeSyringe);
            Assert.Equal(TerminalResources.InfoText_ChangeSyringeSimple, ScreenOf<ChangeDilutorSyringeScreenModel>().InfoText);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal("Dilutor1", ScreenOf<ModuleScreenModel>().MachineObject.Name);
            Assert.Empty(dialogs);
        }

        /// <summary>Syringe adapter: the adapter control's set-up page lists its parameters.</summary>
        [Fact]
        public void SetsUpTheSyringeAdapterOfTheAdapterControl()
        {
            OpenModule("AdapterControl1");
            Run(TerminalResources.MenuItem_Setup);
            var setup = ScreenOf<SetToolParameterScreenModel>();
            Assert.Equal("AdapterControl1", setup.TitleDescription);
            Assert.NotEmpty(setup.ItemTexts);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal("AdapterControl1", ScreenOf<ModuleScreenModel>().MachineObject.Name);
        }

        /// <summary>
        /// Replace unavailable tools: the screen lists the tool the machine does not find; picking
        /// it chooses the tool that replaces it, Save stores the replacement under its name.
        /// </summary>
        [Fact]
        public void ReplacesTheUnavailableToolByTheChosenOne()
        {
            Run(TerminalResources.MenuItem_ReplaceUnavailTools);
            ScreenOf<ReplaceUnavailToolsScreenModel>();
            var list = AllControls(form).OfType<ListBox>().Single(listBox => listBox.Visible);
            Assert.Equal(new[] { "LS2: " }, list.Items.Cast<string>());
            list.SelectedIndex = 0;
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "LS2: LS1" }, list.Items.Cast<string>());
            Run(TerminalResources.MenuItem_Save);
            Assert.Empty(Controller.MachineServices.MaintenanceService.GetUnavailTools());
            Assert.IsType<MainScreenModel>(Screen);
        }

        private void ReleaseToolByHand()
        {
            OpenModule("RobotArmLeft");
            Run(TerminalResources.TitleText_ReleaseToolManually);
            Run(TerminalResources.MenuItem_UnmountTool);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Null(MountedToolName());
            Screen.HandleHomeButtonPressed();
            Pump();
        }

        private void ChangeRole(string role)
        {
            Screen.HandleBothFunctionButtonsPressed();
            var roles = (ListScreenModelBase)Screen;
            roles.SelectedIndex = roles.ItemTexts.IndexOf(role);
            Controller.ExecuteUserAction(roles.DefaultUserAction);
            Pump();
        }

        private string MountedToolName()
        {
            var tool = Data.GetMachineObjectByName("ToolControl1").Single().Children.FirstOrDefault();
            return tool == null ? null : tool.ObjectName;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(AllControls(child)));
        }
    }
}
