/*
 * Menu action that opens the module list screen for one description name and module category
 * through the controller it was given. The constructor rejects null arguments and labels the item
 * with the modules menu text. Execute derives one flag from the category and hands it, with both
 * strings, to a new list model paired with a new view.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions {
  internal class ActivateModuleListScreenUserAction : AbstractUserAction {

    private readonly TerminalController controller;
    private readonly String selectedModuleCategory;
    private readonly String selectedDescriptionName;

    public ActivateModuleListScreenUserAction(TerminalController controller, String selectedDescriptionName, String selectedModuleCategory, IEnumerable<String> menuPath)
      : base(TerminalResources.MenuItem_Modules, menuPath) {
      if (controller == null) {
        throw new ArgumentNullException("controller");
      }
      if (selectedDescriptionName == null) {
        throw new ArgumentNullException("selectedDescriptionName");
      }
      if (selectedModuleCategory == null) {
        throw new ArgumentNullException("selectedModuleCategory");
      }
      this.controller = controller;
      this.selectedModuleCategory = selectedModuleCategory;
      this.selectedDescriptionName = selectedDescriptionName;
    }

    public override void Execute() {
      Boolean selecteOnlyClip = false;
      // The flag is set only when the category equals the text resolved for the "Tools" entry of
      // "MOCategories". String.Equals is ordinal and case-sensitive, so any other spelling or
      // casing leaves it false.
      if (ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories", "Tools", null).Equals(selectedModuleCategory)) {
        selecteOnlyClip = true;
      }

      controller.ActivateNextScreen(new ModuleListScreenView(), new ModuleListScreenModel(selectedDescriptionName, selectedModuleCategory, selecteOnlyClip));
    }

  }
}
