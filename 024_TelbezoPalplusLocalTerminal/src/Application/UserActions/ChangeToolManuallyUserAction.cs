/*
 * Offers the menu action that changes the robot arm's tool by hand from the module screen. It
 * builds a ChangeToolManuallyWorkflow for the controller and robot arm model that CreateWorkflow
 * receives.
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
    /// Changes the tool of the robot arm of the module screen by hand.
    /// </summary>
    internal class ChangeToolManuallyUserAction : ModuleWorkflowUserAction
    {
        /// <summary>
        /// The action gets an empty menu path, so only the screen model and the label are set here.
        /// </summary>
        public ChangeToolManuallyUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.MenuItem_ChangeTool, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The arm model is set in the object initializer, so the workflow already holds it
            // when it is returned.
            return new ChangeToolManuallyWorkflow(controller) { RobotArmModel = robotArmModel };
        }
    }
}
