/*
 * Imports a device configuration from a USB device into the module shown on a module screen, then
 * forces the screen to reload. IsAvailable requires the role, a machine object and its
 * IImportExportDeviceConfig capability, and IsExecutable requires an idle-or-waiting machine.
 * Execute confirms with the user, checks the USB mount, calls the data service's import and
 * reports success. A PalException becomes a localized or generic error dialog plus a log entry.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using Base;
    using Base.Exceptions;
    using Base.Messaging;
    using Base.ParameterFramework;
    using NLog;
    using LocalTerminal.Application.Screens;
    using LocalTerminal.UIFramework;
    using Resources;

    internal class ImportDeviceConfigUserAction : AbstractUserAction
    {
        public ImportDeviceConfigUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
            : base(TerminalResources.MenuItem_ImportDeviceConfig, menuPath)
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
                return TerminalResources.MenuItem_ImportDeviceConfig;
            }
        }

        /// <summary>
        /// True only when the LaboratoryAssistant bit is set in the role flags, whatever other bits
        /// are present.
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
                // A missing controller makes the action non-executable before any machine state is
                // queried.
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
                                                        TerminalResources.DialogTitle_ImportDeviceConfig,
                                                        ModelTranslations.FormatMessage(MessagesKeys.MessageImportExportDeviceConfigConfirmation),
                                                        true);

                // Only an explicit Yes continues; every other answer returns without importing.
                if (!Object.Equals(answer, MessageAction.Yes))
                {
                    return;
                }

                // The mount is checked after confirmation, so the user answers first and may then
                // see the no-USB error.
                if (!controller.IsUsbDeviceMounted)
                {
                    controller.TerminalShell.ShowErrorDialog(
                                                  controller.DefaultDialogTitle,
                                                  ModelTranslations.FormatMessage(MessagesKeys.MessageImportExportDeviceConfigNoUsbDevice));
                    return;
                }

                try
                {
                    controller.MachineServices.DataService.ImportDeviceConfig(
                        new List<MachineObjectReference> { screenModel.MachineObject.GetReference() });
                    controller.TerminalShell.ShowInfoDialog(
                                         TerminalResources.DialogTitle_ImportDeviceConfig,
                                         ModelTranslations.FormatMessage(MessagesKeys.MessageImportCompleted, 1));

                    // Reload runs inside the try, after the success dialog. If it throws a
                    // PalException, the user sees the success message followed by the
                    // import-failed error.
                    screenModel.Reload(/* forceRefresh */ true);
                }
                catch (PalException ex)
                {
                    // Uses the exception's own localization key and arguments when present,
                    // otherwise the generic import-failed message.
                    var errorMessage = ex.IsLocalized() ? ModelTranslations.FormatMessage(ex.LocalizationKey, ex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageImportDeviceConfigFailed);
                    controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, errorMessage);
                    logger.ErrorException(string.Format("Import of device config for machine object '{0}' failed.", screenModel.MachineObject.Name), ex);
                    return;
                }
            }
        }

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ImportDeviceConfigUserAction).FullName);

        #endregion
    }
}
