/*
 * Module-screen action that calibrates the screen's tool with a CalibrateToolsRsiWorkflow, placed
 * under a menu path supplied by the caller.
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
    /// Calibrates the tool of the module screen on its robot arm.
    /// </summary>
    internal class CalibrateToolUserAction : ModuleWorkflowUserAction
    {
        public CalibrateToolUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
            : base(screenModel, TerminalResources.MenuItem_Calibrate, menuPath)
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The arm model goes into the constructor, and the tool list is set to a single entry:
            // the screen's machine object.
            return new CalibrateToolsRsiWorkflow(controller, robotArmModel) { Tools = new[] { screenModel.MachineObject } };
        }
    }
}
