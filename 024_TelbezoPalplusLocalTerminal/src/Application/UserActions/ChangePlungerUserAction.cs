/*
 * Module-screen action titled with the plunger calibration text, placed under the caller's menu
 * path, that runs a ChangeSyringeWorkflow.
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
    /// Changes the plunger of the tool of the module screen.
    /// </summary>
    internal class ChangePlungerUserAction : ModuleWorkflowUserAction
    {
        public ChangePlungerUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
            : base(screenModel, TerminalResources.TitleDescription_CalibratePlunger, menuPath)
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The workflow is created from the controller and then given the robot arm model
            // passed in; the screen's machine object is not handed over.
            return new ChangeSyringeWorkflow(controller) { RobotArmModel = robotArmModel };
        }
    }
}
