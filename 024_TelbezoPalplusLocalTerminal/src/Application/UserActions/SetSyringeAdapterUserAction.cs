/*
 * Offers the setup action for the syringe adapter on the module screen. It runs as a one-page
 * workflow that shows a SetToolParameterScreenView.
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
    /// Sets the syringe adapter of the adapter control of the module screen.
    /// </summary>
    internal class SetSyringeAdapterUserAction : ModuleWorkflowUserAction
    {
        public SetSyringeAdapterUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.MenuItem_Setup, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The lambda receives the workflow and pairs a new view with a model bound to it,
            // titled with MenuItem_Setup and given this screen's machine object. Both the page
            // model and the workflow receive the robot arm model.
            return new SinglePageWorkflow(controller, "Set Syringe Adapter Workflow", workflow => System.Tuple.Create<IScreenView, IScreenModel>(new SetToolParameterScreenView(), new SetToolParameterScreenModel(workflow, TerminalResources.MenuItem_Setup, screenModel.MachineObject) { RobotArmModel = robotArmModel })) { RobotArmModel = robotArmModel };
        }
    }
}
