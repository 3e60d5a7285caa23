/*
 * Menu action on the module-type list that adds one module of a fixed type. It asks the data
 * service for a fresh object name for that type, creates the object under that name and returns to
 * the previous screen. Enabling follows the list screen's CanChangeConfiguration.
 */
using System;
using System.Collections.Generic;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// Creates a module of the selected type under a name the machine generates, then returns to
    /// the module list.
    /// </summary>
    internal class AddModuleUserAction : AbstractUserAction
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(AddModuleUserAction).FullName);

        private readonly ModuleTypeListScreenModel moduleTypeListScreenModel;
        private readonly IMachineObjectDescriptionData moduleType;

        public AddModuleUserAction(ModuleTypeListScreenModel moduleTypeListScreenModel, IEnumerable<string> menuPath, IMachineObjectDescriptionData moduleType)
            : base(TerminalResources.MenuItem_AddModule, menuPath)
        {
            // Both the list screen and the module type are required, because IsExecutable and
            // Execute read them directly.
            if (moduleTypeListScreenModel == null)
            {
                throw new ArgumentNullException("moduleTypeListScreenModel");
            }

            if (moduleType == null)
            {
                throw new ArgumentNullException("moduleType");
            }

            this.moduleTypeListScreenModel = moduleTypeListScreenModel;
            this.moduleType = moduleType;
        }

        public override bool IsExecutable
        {
            get { return moduleTypeListScreenModel.CanChangeConfiguration(); }
        }

        public override void Execute()
        {
            // Read at execution time, since the screen may have no controller, in which case
            // nothing happens.
            TerminalController controller = moduleTypeListScreenModel.Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                var dataService = controller.MachineServices.DataService;
                // The name is generated from a description-only reference and then used in an
                // object reference that pairs the type name with it.
                string name = dataService.GenerateObjectName(MachineObjectReference.FromDescription(moduleType.Name));
                dataService.CreateMachineObject(MachineObjectReference.FromObject(moduleType.Name, name));
                // Only reached when creation succeeded; on failure the terminal stays on the list.
                controller.ActivatePreviousScreen();
            }
            catch (PalException exception)
            {
                // Any PalException from naming or creation is logged with the type name and
                // reported in a dialog. If naming fails, nothing is created.
                logger.Error(exception, "Creating a module of type {0} failed.", moduleType.Name);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageCreateModuleFailed));
            }
        }
    }
}
