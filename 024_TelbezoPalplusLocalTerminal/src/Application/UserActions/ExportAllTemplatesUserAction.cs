/*
 * Exports the templates of every listed module that has the ITemplateBasedMachineObject
 * capability, with one data-service call per module, and then reports how many were exported.
 * IsAvailable and IsExecutable gate the menu entry on role, controller presence, machine state and
 * selection. Execute checks for a mounted USB device, asks once about overwriting existing export
 * files and then walks the module list. The loop records the module being exported so that a
 * PalException can be logged with that module's name.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Base;
    using Base.Exceptions;
    using Base.Messaging;
    using Base.ParameterFramework;
    using NLog;
    using LocalTerminal.Application.Screens;
    using LocalTerminal.UIFramework;
    using PalPlusApi;
    using PalPlusObjects;
    using PalPlusObjects.MachineObjects;
    using Resources;
    using Main;

    public class ExportAllTemplatesUserAction : AbstractUserAction
    {
        /// <summary>
        /// Supplies the controller, module list, selection and machine state. It is set once in the
        /// constructor, which rejects null.
        /// </summary>
        private readonly ModuleListScreenModel moduleListScreenModel;

        public ExportAllTemplatesUserAction(ModuleListScreenModel moduleListScreenModel)
            : base(TerminalResources.MenuItem_ExportAllModuleTypes, new string[0])
        {
            if (moduleListScreenModel == null)
            {
                throw new ArgumentNullException("moduleListScreenModel");
            }

            this.moduleListScreenModel = moduleListScreenModel;
        }

        /// <summary>
        /// Returns true when the role flags contain the LaboratoryAssistant bit. Any other bits in
        /// the value are ignored, so a combined role that includes it also passes.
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

                if (HasPermission(controller.UserRole))
                {
                    // The entry is available only if at least one listed module reports the
                    // template capability. With an empty list the count is 0 and the entry is
                    // hidden.
                    if (moduleListScreenModel.ModuleList.Count(module => module.MachineObjectDescription.HasCapability("ITemplateBasedMachineObject")) > 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public override bool IsExecutable
        {
            get
            {
                // Requires a fully idle machine, not idle-or-waiting, and a selected module.
                // Execute itself does not read the selection.
                return moduleListScreenModel.IsMachineIdle() && moduleListScreenModel.SelectedModule != null;
            }
        }

        public override void Execute()
        {
            var controller = moduleListScreenModel.Controller;
            if (controller == null)
            {
                return;
            }

            // This is checked once, before the loop. Without a mounted USB device nothing is
            // exported and no count is shown.
            if (!controller.IsUsbDeviceMounted)
            {
                controller.TerminalShell.ShowErrorDialog(
                      controller.DefaultDialogTitle,
                      ModelTranslations.FormatMessage(MessagesKeys.MessageExportTemplateNoUsbDevice));
                return;
            }

            // Holds the module whose export is in progress so the catch block can name it. It
            // stays null if the failure happens before the first export call.
            IMachineObjectData currentObject = null;
            try
            {
                var numExportedTemplates = 0;
                // Once the user confirms one overwrite, this flag suppresses the question for all
                // later modules whose export files already exist.
                var skipExistingFileQuestion = false;

                foreach (var module in this.moduleListScreenModel.ModuleList)
                {
                    if (module.MachineObjectDescription.HasCapability("ITemplateBasedMachineObject"))
                    {
                        // Modules whose conversion yields null are skipped and are not counted.
                        var model = module.ToModelObject<ITemplateBasedMachineObject>();
                        if (model != null)
                        {
                            var exportFilePath = model.GetDefaultExportFilePath();

                            // Example: with three template modules where the second and third
                            // already have export files, the question appears once, for the
                            // second. Any answer other than No exports all three and reports 3.
                            if (!skipExistingFileQuestion && File.Exists(exportFilePath))
                            {
                                var answer = controller.TerminalShell.ShowConfirmationDialog(
                                    TerminalResources.DialogTitle_ExportTemplates,
                                    ModelTranslations.FormatMessage(MessagesKeys.MessageExportTemplateOverwriteAll, module.Name),
                                    false);

                                // No ends the whole action. Modules exported earlier stay
                                // exported, but the completion dialog is not shown.
                                if (Object.Equals(answer, MessageAction.No))
                                {
                                    return;
                                }
                                
                                skipExistingFileQuestion = true;
                            }

                            currentObject = module;
                            // Each module is exported in its own call. A PalException here leaves
                            // the loop, and exports already done remain in place.
                            controller.MachineServices.DataService.ExportTemplates(
                                new List<MachineObjectReference> { module.GetReference() });

                            ++numExportedTemplates;
                        }

                    }
                }

                // This dialog is shown after the loop even when numExportedTemplates is 0.
                controller.TerminalShell.ShowInfoDialog(
                                     TerminalResources.DialogTitle_ExportTemplates,
                                     ModelTranslations.FormatMessage(MessagesKeys.MessageExportCompleted, numExportedTemplates));
            }
            catch (PalException ex)
            {
                // The user sees a fixed text; the module name and the exception detail go only to
                // the log.
                controller.TerminalShell.ShowErrorDialog(
                                               controller.DefaultDialogTitle,
                                               "Could not export template.");

                var objectName = (currentObject == null) ? "Unknown" : currentObject.Name;
                logger.ErrorException(string.Format("Export of machine object '{0}' failed.", objectName), ex);
            }
        }

        #region Fields

        private static readonly Logger logger = LogManager.GetLogger(typeof(ExportTemplateUserAction).FullName);
 
        #endregion
    }
}
