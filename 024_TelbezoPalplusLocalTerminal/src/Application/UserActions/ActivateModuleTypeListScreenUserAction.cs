/*
 * Menu action offering to add a module of one category from the module list screen. It reads the
 * controller from the list model on every call instead of holding one, so availability and
 * execution depend on that model still having a controller. Permission comes from the user role,
 * executability from the model, and Execute opens the type list as a dialog screen.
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
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions {
  internal class ActivateModuleTypeListScreenUserAction : AbstractUserAction {
    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateModuleTypeListScreenUserAction).FullName);

    private readonly ModuleListScreenModel moduleListScreenModel;
    private readonly String selectedModuleCategory;


    public ActivateModuleTypeListScreenUserAction(ModuleListScreenModel moduleListScreenModel, String selectedModuleCategory, IEnumerable<String> menuPath)
      : base(TerminalResources.MenuItem_AddModule, menuPath) {
      if (moduleListScreenModel == null) {
        throw new ArgumentNullException("moduleListScreenModel");
      }
      if (selectedModuleCategory == null) {
        throw new ArgumentNullException("selectedModuleCategory");
      }
      this.moduleListScreenModel = moduleListScreenModel;
      this.selectedModuleCategory = selectedModuleCategory;
    }


    public override String Text {
      // The label resolves the category under "MOCategories", strips its plural ending with
      // FormattingHelper, and inserts the result into the new-module menu format.
      get { return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_NewModule, FormattingHelper.RemovePluralEnding(ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories", selectedModuleCategory, null))); }
    }


    public override Boolean HasPermission(AccessLevels role) {
      // Bit test on the role flags: any role carrying the ServiceTechnician or
      // LaboratorySupervisor bit gives a non-zero mask and is allowed, whatever other bits it has.
      return (role & (AccessLevels.ServiceTechnician | AccessLevels.LaboratorySupervisor)) > 0;
    }

    public override Boolean IsAvailable {
      get {
        TerminalController controller = moduleListScreenModel.Controller;
        if (controller == null) {
          return false;
        }

        return HasPermission(controller.UserRole);
      }
    }

    public override Boolean IsExecutable {
      get { return moduleListScreenModel.CanChangeConfiguration(); }
    }

    public override void Execute() {
      TerminalController controller = moduleListScreenModel.Controller;
      // Without a controller there is nowhere to show the dialog, so the call quietly does
      // nothing.
      if (controller == null) {
        return;
      }

      controller.ActivateDialogScreen(new ModuleTypeListScreenView(), new ModuleTypeListScreenModel(selectedModuleCategory));
    }


  }
}
