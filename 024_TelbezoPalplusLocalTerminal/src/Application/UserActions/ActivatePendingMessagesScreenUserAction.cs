/*
 * Menu action leading to the pending system messages screen. Its label shows the current message
 * count from the controller, and it is offered only while the controller reports messages.
 * Executing it opens a new pending-messages screen with a fresh model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions {
  internal class ActivatePendingMessagesScreenUserAction : AbstractUserAction {
    private static readonly Logger logger = LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.UserActions.ActivateInstallationScreenUserAction");

    private readonly TerminalController controller;

    public ActivatePendingMessagesScreenUserAction(TerminalController controller, IEnumerable<String> menuPath)
      : base(TerminalResources.MenuItem_PendingMessages, menuPath) {
      if (controller == null) {
        throw new ArgumentNullException("controller");
      }

      this.controller = controller;
    }

    public override String Text {
      get {
        try {
          return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_PendingMessages, controller.SystemMessages.MessageCount);
        } catch (PalOperationFailedException ex) {
          logger.ErrorException("Could not get system messages.", ex);
          return String.Format(CultureInfo.InvariantCulture, TerminalResources.MenuItem_PendingMessages, "?");
        }
      }
    }

    public override Boolean IsAvailable {
      // Unlike Text, this read has no handler, so a failure here reaches the caller.
      get { return controller.SystemMessages.HasMessages; }
    }

    public override void Execute() {
      controller.ActivateNextScreen(new PendingMessagesScreenView(), new PendingMessagesScreenModel());
    }
  }
}
