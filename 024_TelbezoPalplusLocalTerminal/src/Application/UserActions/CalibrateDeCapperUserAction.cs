/*
 * Module-screen action that calibrates the de-capper shown on that screen by running a
 * CalibrateDeCapperWorkflow. Its title comes from Task_CalibrateDeCappers and it has no menu path.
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
    /// Calibrates the de-capper of the module screen.
    /// </summary>
    internal class CalibrateDeCapperUserAction : ModuleWorkflowUserAction
    {
        public CalibrateDeCapperUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.Task_CalibrateDeCappers, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The screen's machine object is wrapped in a one-element array, so the workflow gets
            // just this de-capper; the given robot arm model is set on it afterwards.
            return new CalibrateDeCapperWorkflow(controller, new[] { screenModel.MachineObject }) { RobotArmModel = robotArmModel };
        }
    }
}
