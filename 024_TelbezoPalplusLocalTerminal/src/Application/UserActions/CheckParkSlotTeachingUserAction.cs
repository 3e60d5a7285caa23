/*
 * Offers the action that checks the taught slots of the park station for the module shown on the
 * module screen. It builds a CheckParkSlotsWorkflow from the controller and the robot arm model.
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
    /// Checks the teaching of the slots of the park station of the module screen.
    /// </summary>
    internal class CheckParkSlotTeachingUserAction : ModuleWorkflowUserAction
    {
        public CheckParkSlotTeachingUserAction(ModuleScreenModel screenModel)
            : base(screenModel, TerminalResources.MenuItem_CheckTeaching, Enumerable.Empty<string>())
        {
        }

        protected override IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
        {
            // The slot list comes from the controller's park station model, which is asked for the
            // slots of this screen's machine object. The arm model is set right after
            // construction.
            return new CheckParkSlotsWorkflow(controller, controller.ParkStationModel.GetParkSlots(screenModel.MachineObject)) { RobotArmModel = robotArmModel };
        }
    }
}
