using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Tools, calibration and maintenance jobs, started from the main menu on the simulated
    /// machine as a user does: Setup, Modules, a category, a module (and its children), then the
    /// module's option, then the workflow's pages. Message dialogs are answered with their default
    /// button and recorded.
    /// </summary>
    public sealed class ToolCalibrationJobsTests : MenuJobsTestBase
    {
        /// <summary>Drives: the robot arm's drives are calibrated and the workflow ends on the arm's screen.</summary>
        [Fact]
        public void CalibratesTheDrivesOfTheRobotArm()
        {
            OpenModule("RobotArmLeft");
            Run(TerminalResources.Task_CalibrateDrives);
            Run(TerminalResources.MenuItem_StartCalibrating);
            Assert.Equal(TerminalResources.TitleDescription_CalibrationFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal("RobotArmLeft", ScreenOf<ModuleScreenModel>().MachineObject.Name);
            Assert.Empty(dialogs);
        }

        /// <summary>Drives, left before calibrating: going home ends the terminal operation the workflow began.</summary>
        [Fact]
        public void LeavingTheDrivesCalibrationUnstartedEndsTheTerminalOperation()
        {
            OpenModule("RobotArmLeft");
            Run(TerminalResources.Task_CalibrateDrives);
            var control = Controller.MachineServices.ControlService;
            var isTerminalOperation = control.GetType().GetProperty("IsTerminalOperation");
            Assert.True((bool)isTerminalOperation.GetValue(control));
            Screen.HandleHomeButtonPressed();
            Pump();
            Assert.False((bool)isTerminalOperation.GetValue(control));
        }

        /// <summary>Check tool calibration (Maintenance menu): the mounted tool is checked at the reference point.</summary>
        [Fact]
        public void ChecksTheCalibrationOfTheMountedToolFromTheMaintenanceMenu()
        {
            Run(TerminalResources.StatusText_CheckToolCalibration);
            Assert.Contains("LS1", ScreenOf<CheckToolCalibrationScreenModel>().TitleDescription);
            Run(TerminalResources.MenuItem_Check);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal(TerminalResources.Title_WorkflowPage.Replace("{0}", "2").Replace("{1}", "2"), ScreenOf<InstructionScreenModelBase>().Title);
            Assert.Empty(dialogs);
        }

        /// <summary>Temperature control: the agitator's temperature control is calibrated.</summary>
        [Fact]
        public void CalibratesTheTemperatureControlOfTheAgitator()
        {
            OpenModule("Agitator1");
            Run(TerminalResources.MenuItem_Calibrate);
            Run(TerminalResources.MenuItem_StartCalibrating);
            Assert.Equal(TerminalResources.TitleDescription_CalibrationFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            Assert.Empty(dialogs);
        }

        /// <summary>Change syringe: the arm moves to the eject position, the user changes the syringe, the plunger and arm go home.</summary>
        [Fact]
        public void ChangesTheSyringeOfTheMountedTool()
        {
            OpenModule("RobotArmLeft", "ToolControl1", "LS1");
            Run(TerminalResources.MenuItem_ChangeSyringe);
            Run(TerminalResources.MenuItem_Move);
            Assert.Equal(TerminalResources.InfoText_ChangeSyringeSimple, ScreenOf<ChangeToolOrSyringeScreenModel>().InfoText);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal("LS1", ScreenOf<ModuleScreenModel>().MachineObject.Name);
            Assert.Empty(dialogs);
        }

        /// <summary>Release tool: the tool is taken off the head by hand; the tool control no longer holds it.</summary>
        [Fact]
        public void ReleasesTheToolOfTheArmManually()
        {
            OpenModule("RobotArmLeft");
            Run(TerminalResources.TitleText_ReleaseToolManually);
            Run(TerminalResources.MenuItem_UnmountTool);
            Assert.Equal(TerminalResources.TitleDescription_ReleaseToolManuallyFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            Assert.False(Controller.DefaultRobotArmModel.IsToolMounted);
            Assert.False(Data.GetMachineObjectByName("ToolControl1").Single().GetValue<bool>("ToolPresent"));
        }

        /// <summary>Rename syringe type: the new name is written into the tool's smart syringe.</summary>
        [Fact]
        public void RenamesTheSyringeTypeOfTheSmartSyringe()
        {
            OpenModule("RobotArmLeft", "ToolControl1", "LS1");
            Run(TerminalResources.MenuItem_RenameSyringeType);
            var enterText = ScreenOf<EnterTextScreenModel>();
            enterText.Text = "10uL 26G Bevel";
            Run(TerminalResources.MenuItem_Rename);
            Assert.Equal("LS1", ScreenOf<ModuleScreenModel>().MachineObject.Name);
            Assert.Equal("10uL 26G Bevel", Data.GetMachineObjectByName("SmartSyringe1").Single().GetValue<string>("ProductNumber"));
        }

        /// <summary>Stack magnet plate: the option moves the plates of all drawers to the other side.</summary>
        [Fact]
        public void MovesTheMagnetPlatesOfTheStack()
        {
            OpenModule("Stack1");
            Run(TerminalResources.MenuItem_SetStackMagnetPlateLocationToLeft);
            var drawers = Data.GetMachineObjects(MachineObjectReference.FromDescription("StackDrawerDescription"));
            Assert.All(drawers, drawer => Assert.Equal(1, drawer.GetValue<int>("MagnetPlateLocation")));
            Assert.Contains(Screen.UserActions, action => action.Text == TerminalResources.MenuItem_SetStackMagnetPlateLocationToRight);
        }

        /// <summary>
        /// Rule of tool calibration: with the head 120 mm above the reference point the offset is
        /// more than 5 mm; it is refused, teaching goes on and the offset is not stored.
        /// </summary>
        [Fact]
        public void RefusesAToolCalibrationOutOfTolerance()
        {
            OpenModule("RobotArmLeft", "ToolControl1", "LS1");
            Run(TerminalResources.MenuItem_Calibrate);
            Run(TerminalResources.MenuItem_StopAndSaveTeaching);
            Assert.Contains(dialogs, text => text.Contains(ModelTranslations.FormatMessage(MessagesKeys.MessageToolCalibrationOutOfTolerance)));
            Assert.Equal(TerminalResources.MenuItem_StopAndSaveTeaching, ScreenOf<CalibrateToolScreenModel>().DefaultUserAction.Text);
            var stored = (Telbezo.Palplus.Base.Mathematics.Vector)Data.GetMachineObjectByName("LS1").Single().GetValue("CalibrationLeftHead");
            Assert.Equal(0.0, stored.QuantityZ.ValueSI, 6);
        }
    }
}
