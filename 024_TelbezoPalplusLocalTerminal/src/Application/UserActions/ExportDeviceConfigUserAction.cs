/*
 * Exports the device configuration of the module shown on a module screen to a USB device after
 * the user confirms. IsAvailable requires the role, a machine object and its
 * IImportExportDeviceConfig capability, and IsExecutable requires the machine to be idle or
 * waiting. Execute asks first, then checks the USB mount, then calls the data service and reports
 * either success or a localized error.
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

    internal class ExportDeviceConfigUserAction : AbstractUserAction
    {
        public ExportDeviceConfigUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
            : base(TerminalResources.MenuItem_ExportDeviceConfig, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            // Assigns the screenModel member that every property and Execute read. Because null
            // was rejected above, later code only checks Controller and MachineObject.
            this.screenModel = screenModel;
        }

        /// <summary>
        /// The menu text is fixed; no module name is inserted into it.
        /// </summary>
        public override string Text
        {
            get
            {
                return TerminalResources.MenuItem_ExportDeviceConfig;
            }
        }

        /// <summary>
        /// True only when the LaboratoryAssistant bit is set in the role flags, whatever other bits
        /// the value carries.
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
                                                        TerminalResources.DialogTitle_ExportDeviceConfig,
                                                        ModelTranslations.FormatMessage(MessagesKeys.MessageImportExportDeviceConfigConfirmation),
                                                        true);

                // Only an explicit Yes proceeds; No or any other answer returns silently.
                if (!Object.Equals(answer, MessageAction.Yes))
                {
                    return;
                }

                // The mount is checked after the confirmation, so the user answers first and may
                // then get the no-USB error.
                if (!controller.IsUsbDeviceMounted)
                {
                    controller.TerminalShell.ShowErrorDialog(
                                                  controller.DefaultDialogTitle,
                                                  ModelTranslations.FormatMessage(MessagesKeys.MessageImportExportDeviceConfigNoUsbDevice));
                    return;
                }

                try
                {
                    controller.MachineServices.DataService.ExportDeviceConfig(
                        new List<MachineObjectReference> { screenModel.MachineObject.GetReference() });
                    // The reported count is fixed at 1 because exactly one machine object
                    // reference is passed.
                    controller.TerminalShell.ShowInfoDialog(
                                         TerminalResources.DialogTitle_ExportDeviceConfig,
                                         ModelTranslations.FormatMessage(MessagesKeys.MessageExportCompleted, 1));
                }
                catch (PalException ex)
                {
                    // Uses the exception's own localization key and arguments when it has them.
                    // Otherwise it falls back to the generic export-failed message.
                    var errorMessage = ex.IsLocalized() ? ModelTranslations.FormatMessage(ex.LocalizationKey, ex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageExportDeviceConfigFailed);
                    controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle,errorMessage);

                    // Logs the object name together with the exception for diagnosis.
                    logger.ErrorException(String.Format("Export of device config for machine object '{0}' failed.", this.screenModel.MachineObject.Name), ex);
                    return;
                }
            }
        }

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ExportDeviceConfigUserAction).FullName);

        #endregion
    }
}
