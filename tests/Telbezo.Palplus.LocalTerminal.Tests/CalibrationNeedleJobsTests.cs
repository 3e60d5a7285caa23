using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Simulation;
using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.LocalTerminal.Tests
{
    /// <summary>
    /// Calibration and needle and SPME jobs, started from the main menu on the simulated
    /// machine as a user does (Setup, Modules, a category, a module, its option, the workflow's
    /// pages). Drives, check tool calibration, temperature control and the stack's magnet plates
    /// are in ToolCalibrationJobsTests. Message dialogs are answered with their default button and
    /// recorded; the activities the machine runs are recorded.
    /// </summary>
    public sealed class CalibrationNeedleJobsTests : MenuJobsTestBase
    {
        private readonly List<IActivityData> activities = new List<IActivityData>();

        public CalibrationNeedleJobsTests()
        {
            ((ISimulationService)Data).ActivityExecuted += (sender, e) => activities.Add(e.Activity);
        }

        /// <summary>
        /// Tool: the user guides the head onto the reference point; the offset is stored on the
        /// tool for the left head.
        /// </summary>
        [Fact]
        public void CalibratesTheMountedToolAtTheReferencePoint()
        {
            OpenModule("RobotArmLeft", "ToolControl1", "LS1");
            Run(TerminalResources.MenuItem_Calibrate);
            Controller.MachineServices.ExecutionService.MoveHeadToPosition(Controller.ClientId, Controller.DefaultRobotArmModel.GetRobotArm().GetReference(), new Vector(1, 2, 1, "mm"));
            Run(TerminalResources.MenuItem_StopAndSaveTeaching);
            Assert.Empty(dialogs);
            var stored = (Vector)Data.GetMachineObjectByName("LS1").Single().GetValue("CalibrationLeftHead");
            Assert.Equal(-0.001, stored.QuantityX.ValueSI, 6);
            Assert.Equal(-0.002, stored.QuantityY.ValueSI, 6);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal(TerminalResources.TitleDescription_CalibrationFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
        }

        /// <summary>
        /// Coupling and plunger: calibrating the drives of the arm goes on with its needle guide
        /// and plunger couplings; the positions found are stored on the drives V and W.
        /// </summary>
        [Fact]
        public void CalibratesTheCouplingAndThePlungerWithTheDrives()
        {
            OpenModule("RobotArmLeft");
            Run(TerminalResources.Task_CalibrateDrives);
            Run(TerminalResources.MenuItem_StartCalibrating);
            Assert.Equal(TerminalResources.TitleDescription_CalibrationFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            Assert.Empty(dialogs);
            Assert.Equal(new[] { "CalibrateAxes", "CalibrateCoupling", "CalibrateHallSensor" }, activities.Select(activity => activity.ActivityName));
            Assert.Equal(0.0121, Data.GetMachineObjectByName("DriveV").Single().GetValue<double>("EncoderIndexPositionMounted"), 6);
            Assert.Equal(0.0034, Data.GetMachineObjectByName("DriveW").Single().GetValue<double>("HallSensorRefDistMounted"), 6);
        }

        /// <summary>De-capper: the de-capper is calibrated with the mounted tool.</summary>
        [Fact]
        public void CalibratesTheDeCapper()
        {
            OpenModule("DeCapper1");
            Run(TerminalResources.Task_CalibrateDeCappers);
            Run(TerminalResources.MenuItem_StartCalibrating);
            Assert.Equal(TerminalResources.TitleDescription_CalibrationFinished, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            var calibration = Assert.Single(activities, activity => activity.ActivityName == "CalibrateDeCapper");
            Assert.Equal("DeCapper1", calibration.GetParameter<MachineObjectReference>("Target").Value.ObjectName);
            Assert.Empty(dialogs);
        }

        /// <summary>
        /// Needle: the arm moves to the exchange position, the user removes the needle, mounts
        /// the new one and the needle guide goes home.
        /// </summary>
        [Fact]
        public void RemovesAndMountsTheNeedleOfTheTool()
        {
            OpenModule("ParkStation3", "ParkSlot4", "HS1");
            Run(TerminalResources.TitleDescription_ReplaceNeedle);
            Run(TerminalResources.MenuItem_Move);
            Assert.Equal(TerminalResources.InfoText_RemoveNeedle, ScreenOf<RemoveNeedleScreenModel>().InfoText);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal(TerminalResources.InfoText_FixNeedleToolNdl, ScreenOf<MountNeedleScreenModel>().InfoText);
            Run(TerminalResources.MenuItem_NextStep);
            Assert.Equal(TerminalResources.TitleDescription_WorkflowFinish, ScreenOf<InstructionScreenModelBase>().TitleDescription);
            Assert.Contains(activities, activity => activity.ActivityName == "MoveToExchangePosition");
            Assert.Empty(dialogs);
        }

        /// <summary>SPME: the fiber alignment of the SPME tool is set and stored on the tool.</summary>
        [Fact]
        public void SetsTheFiberAlignmentOfTheSpmeTool()
        {
            OpenModule("ParkStation1", "ParkSlot2", "SPME1");
            Run(TerminalResources.MenuItem_Setup);
            var setup = ScreenOf<ConfigureSpmeToolScreenModel>();
            setup.StartEditingPosition();
            setup.FiberAlignment = new Quantity(2, "mm");
            setup.EndEditingPosition(true);
            Assert.Equal(0.002, Data.GetMachineObjectByName("SPME1").Single().GetValue<double>("FiberAlignmentLeftHead"), 6);
            Assert.Empty(dialogs);
        }
    }
}
