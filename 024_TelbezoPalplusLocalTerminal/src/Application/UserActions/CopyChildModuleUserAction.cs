/*
 * Offers a menu action that copies the machine object selected on a module screen into a new
 * object named after the child description given at construction. The menu label is built from
 * that description's display name or, if there is none, from its name passed through
 * FormattingHelper.RemoveDescriptionString. IsAvailable decides whether the action is offered,
 * from the user role, the selection and the selection's capabilities, while IsExecutable decides
 * whether it can run now, from machine state and edit mode. Execute hands the copy to
 * CopyMachineObject, which holds the screen's resource lock while the data service copies and then
 * ends maintenance and reloads the screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Copy child module action for copying a child module from the observable catalog.
    /// </summary>
    internal class CopyChildModuleUserAction : AbstractUserAction
    {
        /// <summary>
        /// Shared by all instances and used only to record PalException failures caught in Execute.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(CopyChildModuleUserAction).FullName);
        private readonly TerminalController _controller;
        /// <summary>
        /// Only its Name is used after construction, as the name of the copy created in
        /// CopyMachineObject.
        /// </summary>
        private readonly IMachineObjectDescriptionData _childMachineObjectDescription;

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyChildModuleUserAction"/> class.
        /// <para>Creation date: (13.03.2015)</para>
        /// </summary>
        /// <param name="controller">
        /// The controller. <see cref="TerminalController"/>
        /// </param>
        /// <param name="screenModel">
        /// The screen model.
        /// </param>
        /// <param name="childMachineObjectDescription">
        /// The child machine object descriptions. <see cref="IMachineObjectDescriptionData"/>
        /// </param>
        /// <param name="menuPath">
        /// The menu path. <see cref="IEnumerable{T}"/>
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="controller"/> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="childMachineObjectDescription"/> is <see langword="null" />.</exception>
        public CopyChildModuleUserAction(TerminalController controller, ModuleScreenModel screenModel, IMachineObjectDescriptionData childMachineObjectDescription, IEnumerable<string> menuPath)
            : base(
                string.Format(
                    CultureInfo.InvariantCulture, 
                    TerminalResources.MenuItem_CopyModule,
                    childMachineObjectDescription.GetDisplayName() ?? FormattingHelper.RemoveDescriptionString(childMachineObjectDescription.Name)),
                menuPath)
        {
            // Any of the three arguments being null is rejected before a field is assigned, so the
            // other members never need to null-check these fields.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }
            if (childMachineObjectDescription == null)
            {
                throw new ArgumentNullException("childMachineObjectDescription");
            }

            _controller = controller;
            _childMachineObjectDescription = childMachineObjectDescription;
            this.screenModel = screenModel;
        }

        /// <summary>
        /// Gets a value indicating whether IsExecutable.
        /// <para>Creation date: (19.03.2015)</para>
        /// </summary>
        public override bool IsExecutable
        {
            get
            {
                var isExecutable = true;
                // Both conditions must hold: the machine is idle or waiting and the screen is not
                // being edited, otherwise the action is shown but cannot run.
                isExecutable &= _controller.MachineState.IsMachineIdleOrWaiting;
                isExecutable &= !screenModel.IsInEditMode;
                return isExecutable;
            }
        }

        public override bool HasPermission(AccessLevels role)
        {
            // Bitwise test, so a role combining several flags qualifies as long as the
            // ServiceTechnician bit is among them; a role sharing no bits with it gives 0 and
            // returns false.
            return (role & (AccessLevels.ServiceTechnician)) > 0;
        }

        /// <summary>
        /// Gets a value indicating whether IsAvailable.
        /// <para>Creation date: (25.02.2015)</para>
        /// </summary>
        public override bool IsAvailable
        {
            get
            {
                var isAvailable = true;
                isAvailable &= HasPermission(_controller.UserRole);
                isAvailable &= screenModel.Controller != null;
                isAvailable &= screenModel.SelectedItem != null;
                // The selection must be a MachineObjectReference, because its DescriptionName is
                // needed for the catalog lookup below.
                isAvailable &= (screenModel.SelectedItem is MachineObjectReference);

                if (!isAvailable)
                {
                    return false; // so far the conditions were sufficient
                }

                var selectedMachineObject = screenModel.SelectedItem as MachineObjectReference;
                // The description is looked up fresh on each read, so availability follows the
                // current selection rather than the description passed to the constructor.
                var childMachineObjectDescription = _controller.MachineServices.DataService.GetMachineObjectDescription(selectedMachineObject.DescriptionName);
                if (childMachineObjectDescription == null)
                {
                    return false;
                }

                // The selected object qualifies only if its description lacks IPalBusObject but
                // has both ICopyable and ISelfNameProvider.
                isAvailable &= !childMachineObjectDescription.HasCapability("IPalBusObject");
                isAvailable &= childMachineObjectDescription.HasCapability("ICopyable");
                isAvailable &= childMachineObjectDescription.HasCapability("ISelfNameProvider");

                return isAvailable;
            }
        }

        /// <summary>
        /// Execute.
        /// <para>Creation date: (13.03.2015)</para>
        /// </summary>
        public override void Execute()
        {
            var selectedChildModule = screenModel.SelectedItem as MachineObjectReference;
            // Returns silently if the selection changed to something other than a
            // MachineObjectReference after availability was checked.
            if (selectedChildModule == null)
            {
                return;
            }

            try
            {
                CopyMachineObject(selectedChildModule, _childMachineObjectDescription.Name);
            }
            catch (PalException ex)
            {
                // Only PalException is caught here, and any other exception escapes Execute.
                Logger.ErrorException("Operation failed: ", ex);
                ScreenHelper.ShowErrorDialog(
                    _controller.TerminalShell,
                    TerminalResources.DialogTitle_CopyModule,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageCopyModuleFailed));
            }
        }

        private void CopyMachineObject(MachineObjectReference source, string targetName)
        {
            // If the screen cannot obtain the lock, the user sees a busy message and nothing is
            // copied. This early return happens before the try block, so maintenance is not
            // stopped and the screen is not reloaded.
            if (!screenModel.LockResourceToAccessMachineObjects())
            {
                ScreenHelper.ShowInfoDialog(
                    _controller.TerminalShell,
                    TerminalResources.DialogTitle_CopyModule,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return;
            }
            try
            {
                // The new reference keeps the source's description name and takes the
                // constructor's description name as its object name.
                var targetReference = MachineObjectReference.FromObject(source.DescriptionName, targetName);
                _controller.MachineServices.DataService.CopyMachineObject(source, targetReference);
            }
            finally
            {
                // Runs whether or not the copy throws, so the lock taken above is followed by
                // StopMaintenance and a reload even on failure, before any exception reaches
                // Execute.
                screenModel.StopMaintenance();
                screenModel.Reload(true);
            }
        }
    }
}
