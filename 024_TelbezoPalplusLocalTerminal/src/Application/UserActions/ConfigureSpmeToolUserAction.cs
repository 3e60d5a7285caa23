/*
 * Offers the setup action for the SPME tool on the module screen. It wraps one page, a
 * ConfigureSpmeToolScreenView with its model, in a SinglePageWorkflow, so the fiber alignment is
 * set on a single screen.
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
    /// Sets the fiber alignment of the SPME tool of the module screen.
    /// </summary>
    internal class ConfigureSpmeToolUserAction : ModuleWorkflowUserAction
    {
        public ConfigureSpmeToolUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.MenuItem_Setup, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The lambda receives the workflow and pairs a new view with a new model bound to that
            // workflow and this screen's machine object. The robot arm model goes to both the page
            // model and the workflow.
            return new SinglePageWorkflow(controller, "Configure SPME Tool Workflow", workflow => System.Tuple.Create<IScreenView, IScreenModel>(new ConfigureSpmeToolScreenView(), new ConfigureSpmeToolScreenModel(workflow, screenModel.MachineObject) { RobotArmModel = robotArmModel })) { RobotArmModel = robotArmModel };
        }
    }
}
