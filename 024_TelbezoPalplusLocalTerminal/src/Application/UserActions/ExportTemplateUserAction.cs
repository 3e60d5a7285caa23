/*
 * Exports the template of the module currently selected in the module list to the USB device. Text
 * inserts the selected module's name into the menu caption, IsAvailable requires the role and the
 * template capability on the selection, and IsExecutable requires an idle-or-waiting machine.
 * Execute checks the USB mount and converts the selection to a template object. It asks before
 * overwriting an existing export file and then calls the data service for that one module.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using Base;
    using Base.Exceptions;
    using Base.Messaging;
    using Base.ParameterFramework;
    using NLog;
    using LocalTerminal.Application.Screens;
    using LocalTerminal.UIFramework;
    using PalPlusObjects;
    using PalPlusObjects.MachineObjects;
    using Resources;

    internal class ExportTemplateUserAction : AbstractUserAction
    {
        /// <summary>
        /// Provides the selection, the controller and the machine state; it is set once in the
        /// constructor, which rejects null.
        /// </summary>
        private readonly ModuleListScreenModel moduleListScreenModel;

        public ExportTemplateUserAction(ModuleListScreenModel moduleListScreenModel, IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_ExportModuleType, menuPath)
        {
            if (moduleListScreenModel == null)
            {
                throw new ArgumentNullException("moduleListScreenModel");
            }

            this.moduleListScreenModel = moduleListScreenModel;
        }

        public override string Text
        {
            get
            {
               // Read once into a local so that the null check and the formatting use the same
               // module.
               var selectedModule = moduleListScreenModel.SelectedModule;
               if (selectedModule == null)
               {
                   return TerminalResources.MenuItem_ExportModuleType;
               }

                // The resource serves as a composite format with the module name as argument 0.
                // InvariantCulture keeps the formatting independent of the terminal's culture.
                return string.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_ExportModuleType, selectedModule.Name);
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
                var controller = moduleListScreenModel.Controller;
                if (controller == null)
                {
                    return false;
                }

                // Hidden unless the user has the role and the selected module carries the template
                // capability.
                if (HasPermission(controller.UserRole)
                    && moduleListScreenModel.SelectedModule != null
                    && moduleListScreenModel.SelectedModule.MachineObjectDescription.HasCapability("ITemplateBasedMachineObject"))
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
                // Unlike the export-all action, this also allows the waiting state.
                return moduleListScreenModel.IsMachineIdleOrWaiting() && moduleListScreenModel.SelectedModule != null;
            }
        }

        public override void Execute()
        {
            var controller = moduleListScreenModel.Controller;
            if (controller == null)
            {
                return;
            }

            if (moduleListScreenModel.SelectedModule != null)
            {
                // The USB mount is checked before any conversion or file lookup.
                if (!controller.IsUsbDeviceMounted)
                {
                    controller.TerminalShell.ShowErrorDialog(
                                                  controller.DefaultDialogTitle,
                                                  ModelTranslations.FormatMessage(MessagesKeys.MessageExportTemplateNoUsbDevice));
                    return;
                }

                try
                {
                    var model = moduleListScreenModel.SelectedModule.ToModelObject<ITemplateBasedMachineObject>();
                    // If the selection cannot be converted, nothing is exported and no dialog
                    // appears.
                    if (model != null)
                    {
                        // Asks only when a file already exists at the module's default export
                        // path.
                        if (File.Exists(model.GetDefaultExportFilePath()))
                        {
                            var result = controller.TerminalShell.ShowConfirmationDialog(
                                TerminalResources.DialogTitle_ExportTemplates,
                                ModelTranslations.FormatMessage(MessagesKeys.MessageExportTemplateOverwrite, moduleListScreenModel.SelectedModule.Name),
                                false);

                            // Only No cancels; any other answer continues, and the existing file
                            // may be overwritten.
                            if (Object.Equals(result, MessageAction.No))
                            {
                                return;
                            }
                        }

                        controller.MachineServices.DataService.ExportTemplates(
                            new List<MachineObjectReference> { moduleListScreenModel.SelectedModule.GetReference() });

                        controller.TerminalShell.ShowInfoDialog(
                            TerminalResources.DialogTitle_ExportTemplates,
                            ModelTranslations.FormatMessage(MessagesKeys.MessageExportCompleted, 1));
                    }
                }
                catch (PalException ex)
                {
                    controller.TerminalShell.ShowErrorDialog(
                                                   controller.DefaultDialogTitle,
                                                   "Could not export template.");

                    // SelectedModule is read again for the log name, so the log shows whatever
                    // module is selected at that moment.
                    logger.ErrorException(String.Format("Export of machine object '{0}' failed.", moduleListScreenModel.SelectedModule.Name), ex);
                }
            }
        }

        #region Fields

       private static readonly Logger logger = LogManager.GetLogger(typeof(ExportTemplateUserAction).FullName);
 

        #endregion
    }
}
