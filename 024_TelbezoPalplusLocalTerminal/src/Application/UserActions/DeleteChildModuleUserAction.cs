/*
 * Offers the delete action for the passive child module selected on the module screen, limited to
 * service technicians. The screen model deletes its current selection.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Deletes the selected passive child module of the module screen.
    /// </summary>
    internal class DeleteChildModuleUserAction : AbstractUserAction
    {
        public DeleteChildModuleUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_DeleteModule, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.screenModel = screenModel;
        }

        public override bool HasPermission(AccessLevels role)
        {
            // AccessLevels is tested as flags. Any role whose bits include ServiceTechnician
            // passes, and a role without that bit gives zero and fails.
            return (role & (AccessLevels.ServiceTechnician)) > 0;
        }

        public override bool IsAvailable
        {
            get
            {
                var controller = screenModel.Controller;
                // The action is available only when a controller exists, its user role passes
                // HasPermission, and the selected item is a MachineObjectReference.
                return controller != null && HasPermission(controller.UserRole) && screenModel.SelectedItem is MachineObjectReference;
            }
        }

        public override bool IsExecutable
        {
            // Deleting is blocked while the machine is neither idle nor waiting, or while the
            // screen is in edit mode.
            get { return screenModel.Controller != null && screenModel.IsMachineIdleOrWaiting() && !screenModel.IsInEditMode; }
        }

        public override void Execute()
        {
            screenModel.DeletePassiveChildMachineObject();
        }
    }
}
