/*
 * Module-screen action, titled with the general Calibrate menu text and without a menu path, that
 * calibrates the temperature control of the screen's module.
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
    /// Calibrates the temperature control of the module screen's module.
    /// </summary>
    internal class CalibrateTemperatureControlUserAction : ModuleWorkflowUserAction
    {
        public CalibrateTemperatureControlUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.MenuItem_Calibrate, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The workflow receives the screen's machine object directly, and the given robot arm
            // model is assigned afterwards through its property.
            return new CalibrateTemperatureControlWorkflow(controller, screenModel.MachineObject) { RobotArmModel = robotArmModel };
        }
    }
}
