/*
 * Menu action leading to the service issues screen, reachable from the main screen. The controller
 * is read from the main screen model on each use and may be missing. When it is missing, the label
 * shows "?", the item is hidden and Execute does nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions {
  internal class ActivateServiceIssuesScreenUserAction : AbstractUserAction {

    private readonly MainScreenModel mainScreenModel;

    public ActivateServiceIssuesScreenUserAction(MainScreenModel mainScreenModel, IEnumerable<String> menuPath)
      : base(TerminalResources.MenuItem_ServiceIssues, menuPath) {
      if (mainScreenModel == null) {
        throw new ArgumentNullException("mainScreenModel");
      }

      this.mainScreenModel = mainScreenModel;
    }

    public override String Text {
      get {
        TerminalController controller = mainScreenModel.Controller;
        if (controller == null) {
          return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_ServiceIssues, "?");
        }

        return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_ServiceIssues, controller.NumberOfServiceIssues);
      }
    }

    /// <summary>
    /// Every role is allowed, so visibility rests only on the controller and the issue count below.
    /// </summary>
    public override Boolean HasPermission(AccessLevels role) {
      return true;
    }

    public override Boolean IsAvailable {
      get {
        TerminalController controller = mainScreenModel.Controller;
        if (controller == null) {
          return false;
        }

        // With a controller present, the item appears only when at least one service issue is
        // counted; a count of zero hides it.
        return HasPermission(controller.UserRole) && (controller.NumberOfServiceIssues > 0);
      }
    }

    public override Boolean IsExecutable {
      // Always executable once shown; no state is checked here.
      get { return true; }
    }

    public override void Execute() {
      TerminalController controller = mainScreenModel.Controller;
      if (controller == null) {
        return;
      }

      controller.ActivateNextScreen(new ServiceIssuesScreenView(), new ServiceIssuesScreenModel());
    }

  }
}
