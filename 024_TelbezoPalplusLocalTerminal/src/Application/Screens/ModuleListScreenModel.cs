/*
 * Lists the modules whose description belongs to one category, optionally narrowed to a single
 * description name, and orders them by name with MixedComparer. The filtered modules are cached in
 * a field, so ModuleList and SelectedModule expose the same objects the rows carry. The menu
 * actions are added when the screen is created, and a guard prevents them from being added twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the modules of one category (and, when given, of one description). Select opens the
    /// module's screen; the menu offers adding, renaming and exporting modules.
    /// </summary>
    public class ModuleListScreenModel : ListScreenModelBase
    {
        private readonly string selectedDescriptionName;
        private readonly string selectedModuleCategory;
        private List<IMachineObjectData> moduleList = new List<IMachineObjectData>();

        public ModuleListScreenModel(string selectedDescriptionName, string selectedModuleCategory, bool selectOnlyClip)
        {
            // The category is required because the filter and the status text both depend on it.
            if (selectedModuleCategory == null)
            {
                throw new ArgumentNullException("selectedModuleCategory");
            }

            // Null becomes empty, which LoadItems reads as no description filter.
            this.selectedDescriptionName = selectedDescriptionName ?? string.Empty;
            this.selectedModuleCategory = selectedModuleCategory;
        }

        public override string StatusText
        {
            get { return ModuleCategoryListScreenModel.GetCategoryText(selectedModuleCategory); }
        }

        /// <summary>
        /// Gets the modules listed.
        /// </summary>
        public IEnumerable<IMachineObjectData> ModuleList
        {
            get { return moduleList; }
        }

        /// <summary>
        /// Gets the selected module (null when none is selected).
        /// </summary>
        public IMachineObjectData SelectedModule
        {
            get { return SelectedItemObject as IMachineObjectData; }
        }

        /// <summary>
        /// Adds the actions once the controller is bound (the rename actions take it when built).
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            base.HandleScreenCreated(sender, e);
            // The created event can be handled more than once. A non-empty action list means the
            // actions are already present and must not be duplicated.
            if (UserActions.Any())
            {
                return;
            }

            // All actions sit at the root of the menu, so the path is empty.
            var menuPath = new string[0];
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, OpenSelectedModule, () => true, () => SelectedModule != null));
            AddUserAction(new ActivateModuleTypeListScreenUserAction(this, selectedModuleCategory, menuPath));
            AddUserAction(new RenameModuleUserAction(this, menuPath, false));
            AddUserAction(new RenameModuleWizardUserAction(this, menuPath));
            AddUserAction(new ExportTemplateUserAction(this, menuPath));
            AddUserAction(new ExportAllTemplatesUserAction(this));
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            // Replaces the cached list on every load. Modules without a description are skipped,
            // since they have no category to match.
            moduleList = Controller.MachineServices.DataService.GetMachineObjects()
                .Where(module => module.MachineObjectDescription != null
                                 && module.MachineObjectDescription.Category == selectedModuleCategory
                                 && (selectedDescriptionName.Length == 0 || module.DescriptionName == selectedDescriptionName))
                .OrderBy(module => module.Name, new MixedComparer())
                .ToList();
            // Each row shows the module name and carries the module object itself, which
            // SelectedModule reads back.
            return moduleList.Select(module => Item(module.Name, module)).ToList();
        }

        private void OpenSelectedModule()
        {
            var module = SelectedModule;
            if (Controller != null && module != null)
            {
                // Opens the module's screen through a user action with an empty menu path.
                Controller.ExecuteUserAction(new ActivateModuleScreenUserAction(Controller, new string[0], module));
            }
        }
    }
}
