/*
 * Builds the drive calibration pages for a robot arm. A step runs the axis calibration task from
 * CalibrationAssistant; a coupling page follows when the V axis is a calibratable coupling, a
 * plunger page when the W axis is a coupling with a hall sensor, and a closing page ends the
 * workflow. Page titles read "page of total", with the total worked out before any page is added.
 * When the workflow closes, the arm model is reloaded and its calibration and homing flags are
 * read again.
 */
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Calibrates the drives of a robot arm: the user confirms, the axes are calibrated, the arm's
    /// flags are read again.
    /// </summary>
    public class CalibrateDrivesWorkflow : RobotArmWorkflowBase
    {
        private readonly ParkStationModel parkStationModel;

        public CalibrateDrivesWorkflow(TerminalController controller, IRobotArmModel robotArmModel, ParkStationModel parkStationModel)
            : base(controller)
        {
            RobotArmModel = robotArmModel;
            this.parkStationModel = parkStationModel;
        }

        public override string Name
        {
            get { return "Calibrate Drives Workflow"; }
        }

        protected override void UpdatePages()
        {
            // The task lambda captures this local; the calibration task is not created here, only
            // when the step calls the lambda.
            var controller = Controller;
            // The needle guide (V) and plunger (W) couplings of the arm are calibrated after its axes.
            bool calibrateCoupling = RobotArmModel.GetAxis(RobotAxis.V) is ICalibratableCoupling;
            bool calibratePlunger = RobotArmModel.GetAxis(RobotAxis.W) is ICalibratableCouplingWithHallSensor;
            // The first and last pages are always present. For example, with V calibratable and W
            // not, the total is 2 + 1 + 0 = 3 pages.
            int pageCount = 2 + (calibrateCoupling ? 1 : 0) + (calibratePlunger ? 1 : 0);
            var calibrate = new ActivityStepScreenModel(this, TerminalResources.Task_CalibrateDrives, TerminalResources.StatusText_CalibrateDrives,
                TerminalResources.InfoText_CalibrateDrivesWithConsumableMounted,
                () => new CalibrationAssistant(controller.MachineServices.DataService, RobotArmModel).CreateCalibrateAxesTask())
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, pageCount)
            };
            AddPage(new InstructionScreenViewBase(), calibrate);
            if (calibrateCoupling)
            {
                // Numbered one past PageCount, so it follows the step page.
                AddPage(new InstructionScreenViewBase(), new CalibrateCouplingScreenModel(this) { RobotArmModel = RobotArmModel, ParkstationModel = parkStationModel, Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, PageCount + 1, pageCount) });
            }

            if (calibratePlunger)
            {
                AddPage(new InstructionScreenViewBase(), new CalibratePlungerScreenModel(this) { RobotArmModel = RobotArmModel, ParkstationModel = parkStationModel, Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, PageCount + 1, pageCount) });
            }

            // The last page uses pageCount for both numbers, so it reads as the final page
            // whichever optional pages were added.
            AddPage(new InstructionScreenViewBase(), new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CalibrationFinished, TerminalResources.StatusText_CalibrateDrives)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, pageCount, pageCount)
            });
        }

        protected override void CloseWorkflowInternal()
        {
            // The reload and the flag reading come after the base close, and only when an arm
            // model is set.
            base.CloseWorkflowInternal();
            if (RobotArmModel != null)
            {
                RobotArmModel.Reload();
                RobotArmModel.RetrieveCalibrationAndHomingFlags();
            }
        }
    }
}
