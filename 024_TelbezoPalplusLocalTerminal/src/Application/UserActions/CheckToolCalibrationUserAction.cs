/*
 * Offers the action that checks the calibration of the tool shown on the module screen. It builds
 * a CheckToolCalibrationWorkflow from the controller and the robot arm model it is given.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Checks the calibration of the tool of the module screen.
    /// </summary>
    internal class CheckToolCalibrationUserAction : ModuleWorkflowUserAction
    {
        public CheckToolCalibrationUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.StatusText_CheckToolCalibration, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // Tools is a one-element array that holds only this screen's machine object, so the
            // workflow is handed just this one tool, together with the arm model.
            return new CheckToolCalibrationWorkflow(controller) { RobotArmModel = robotArmModel, Tools = new[] { screenModel.MachineObject } };
        }
    }
}
