/*
 * Writes the device configuration of the module shown on a module screen through the data service
 * after the user confirms. The role, capability and idle-or-waiting rules match the device-config
 * import and export actions, but no USB device is checked. A PalException is turned into a
 * localized or generic error dialog and logged with the object's name.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using Base;
    using Base.Exceptions;
    using Base.Messaging;
    using Base.ParameterFramework;
    using Resources;
    using LocalTerminal.Application.Screens;
    using LocalTerminal.UIFramework;
    using NLog;

    internal class PersistDeviceConfigUserAction : AbstractUserAction
    {
        public PersistDeviceConfigUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
            : base(TerminalResources.MenuItem_PersistDeviceConfig, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Assigns the screenModel member read by every property and by Execute; null was
            // rejected above.
            this.screenModel = screenModel;
        }

        public override string Text
        {
            get
            {
                return TerminalResources.MenuItem_PersistDeviceConfig;
            }
        }

        /// <summary>
        /// True only when the LaboratoryAssistant bit is set in the role flags; other bits are
        /// ignored.
        /// </summary>
        public override bool HasPermission(AccessLevels role)
        {
            // Only workers and operators should have this permission
            return (role & (AccessLevels.LaboratoryAssistant)) > 0;
        }

        public override bool IsAvailable
        {
            get
            {
                var controller = screenModel.Controller;
                if (controller == null)
                {
                    return false;
                }

                // Hidden unless the user has the role and the screen's object carries the
                // IImportExportDeviceConfig capability.
                if (HasPermission(controller.UserRole)
                    && screenModel.MachineObject != null
                    && screenModel.MachineObject.MachineObjectDescription.HasCapability("IImportExportDeviceConfig"))
                {
                    return true;
                }

                return false;
            }
        }

        public override bool IsExecutable
        {
            get
            {
                if (screenModel.Controller == null) return false;

                return screenModel.IsMachineIdleOrWaiting() && screenModel.MachineObject != null;
            }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            if (screenModel.MachineObject != null)
            {
                var answer = controller.TerminalShell.ShowConfirmationDialog(
                                                        TerminalResources.DialogTitle_PersistDeviceConfig,
                                                        ModelTranslations.FormatMessage(MessagesKeys.MessagePersistDeviceConfigConfirmation),
                                                        true);

                // Only an explicit Yes proceeds; any other answer returns without persisting.
                if (!Object.Equals(answer, MessageAction.Yes))
                {
                    return;
                }

                try
                {
                    // No USB mount check comes before this call. One reference is passed, so the
                    // success message reports a count of 1.
                    controller.MachineServices.DataService.PersistDeviceConfig(
                        new List<MachineObjectReference> { screenModel.MachineObject.GetReference() });
                    controller.TerminalShell.ShowInfoDialog(
                                         TerminalResources.DialogTitle_PersistDeviceConfig,
                                         ModelTranslations.FormatMessage(MessagesKeys.MessagePersistCompleted, 1));
                }
                catch (PalException ex)
                {
                    // Uses the exception's own localization key and arguments when present,
                    // otherwise the generic persist-failed message.
                    var errorMessage = ex.IsLocalized() ? ModelTranslations.FormatMessage(ex.LocalizationKey, ex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessagePersistDeviceConfigFailed);
                    controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, errorMessage);
                    // The log entry names the machine object and carries the exception.
                    logger.ErrorException(string.Format("Persist of device config for machine object '{0}' failed.", screenModel.MachineObject.Name), ex);
                    return;
                }
            }
        }

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(PersistDeviceConfigUserAction).FullName);

        #endregion
    }
}
