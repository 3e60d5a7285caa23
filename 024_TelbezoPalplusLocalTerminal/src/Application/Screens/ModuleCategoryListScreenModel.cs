/*
 * Builds the category list from two sources: the categories of modules that already exist, and
 * those of creatable descriptions that the current user role may access. The two are merged
 * without duplicates. Each row shows the translated category name and carries the raw category
 * key. Select hands that key to the module list screen with no description filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Lists the module categories: those of the existing modules and those in which the user may
    /// add modules. Select opens the module list of the category.
    /// </summary>
    public class ModuleCategoryListScreenModel : ListScreenModelBase
    {
        public ModuleCategoryListScreenModel()
        {
            AddUserAction(new GenericUserAction("Select", TerminalResources.MenuItem_Select, OpenSelectedCategory, () => true, () => SelectedCategory != null));
        }

        public override string StatusText
        {
            get { return TerminalResources.MenuItem_Modules; }
        }

        /// <summary>
        /// Gets the key of the selected category (null when none is selected).
        /// </summary>
        public string SelectedCategory
        {
            get { return SelectedItemObject as string; }
        }

        /// <summary>
        /// Gets the display text of a category key.
        /// </summary>
        public static string GetCategoryText(string category)
        {
            // Looks the key up under "MOCategories" in the machine object resources. An empty or
            // missing translation falls back to the key itself, so unknown categories still get a
            // visible name.
            string text = ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories", category, null);
            return string.IsNullOrEmpty(text) ? category : text;
        }

        protected override IEnumerable<KeyValuePair<string, object>> LoadItems()
        {
            var dataService = Controller.MachineServices.DataService;
            var role = Controller.UserRole;
            // The HashSet keeps each key once, even when many modules share it. Modules without a
            // description contribute nothing.
            var categories = new HashSet<string>(
                dataService.GetMachineObjects()
                    .Select(module => module.MachineObjectDescription)
                    .Where(description => description != null)
                    .Select(description => description.Category));
            categories.UnionWith(
                dataService.GetMachineObjectDescriptionsByCapability("ICreatable")
                    .Where(description => (description.AccessLevel & role) > 0)
                    .Select(description => description.Category));
            // Null or empty keys are dropped after the merge. The rows are then sorted by display
            // text, case-insensitively in the current culture.
            return categories
                .Where(category => !string.IsNullOrEmpty(category))
                .Select(category => Item(GetCategoryText(category), category))
                .OrderBy(item => item.Key, StringComparer.CurrentCultureIgnoreCase)
                .ToList();
        }

        private void OpenSelectedCategory()
        {
            string category = SelectedCategory;
            if (Controller != null && category != null)
            {
                // An empty description name makes the module list show every module of the
                // category.
                Controller.ExecuteUserAction(new ActivateModuleListScreenUserAction(Controller, string.Empty, category, new string[0]));
            }
        }
    }
}
