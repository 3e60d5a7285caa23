/*
 * Offers the installation menu entry to service technicians and opens an installation screen that
 * matches the robot. IsAvailable depends on the ServiceTechnician bit of the user role.
 * IsExecutable also requires a readable machine state, an idle machine and a left robot arm.
 * Execute first rejects a robot without a left arm, then picks the screen model. A dual-head robot
 * gets the dual-head model; otherwise the runtime type of the default robot arm model selects the
 * Rtc, Rsi, Lsi or Dsi variant, each shown with the same InstallationScreenView.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  /// <summary>
  /// Activates the installation wizard screen.
  /// </summary>
  internal class ActivateInstallationWizardScreenUserAction : AbstractUserAction
  {
    #region Logger
    // ReSharper disable once PossibleNullReferenceException
    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateInstallationWizardScreenUserAction).FullName);
    #endregion

    /// <summary>
    /// The terminal controller.
    /// </summary>
    private readonly TerminalController controller;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivateInstallationWizardScreenUserAction"/> class.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="menuPath">The menu path.</param>
    public ActivateInstallationWizardScreenUserAction(TerminalController controller, IEnumerable<string> menuPath)
        : base(TerminalResources.MenuItem_Installation, menuPath)
    {
      if (controller == null)
        throw new ArgumentNullException("controller");
      this.controller = controller;
    }

    /// <summary>
    /// Gets a value indicating whether this instance is executable.
    /// </summary>
    public override bool IsExecutable
    {
      get
      {
        StateDescription currentStateInformation;
        // A PalOperationFailedException while reading the state is logged and makes the action not
        // executable.
        try
        {
          currentStateInformation = controller.MachineState;
        }
        catch (PalOperationFailedException exception)
        {
          logger.ErrorException("Can not read state description", exception);
          return false;
        }

        if (!currentStateInformation.IsMachineIdle)
          return false;

        // Even an idle machine is not executable without a left arm.
        return controller.RobotResources.HasLeftRobotArm;
      }
    }

    /// <summary>
    /// Gets a value indicating whether [is available].
    /// </summary>
    public override bool IsAvailable
    {
      get
      {
        // Any role value that includes the ServiceTechnician flag makes the entry available,
        // whatever other flags it carries.
        return ((controller.UserRole & (AccessLevels.ServiceTechnician)) > 0);
      }
    }

    /// <summary>
    /// Executes the user action.
    /// </summary>
    public override void Execute()
    {
      if (controller == null)
        return;

      if (!controller.RobotResources.HasLeftRobotArm)
      {
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
        return;
      }

      // The dual-head test comes before the arm-type tests, so a dual-head robot never reaches
      // them.
      if (controller.RobotResources.IsDualHeadRobot)
      {
        controller.ActivateNextScreen(new InstallationScreenView(), new InstallationScreenModelDualHead());
        return;
      }

      // The type tests run in this order and the first match wins. A default arm model of none of
      // these four types leaves Execute without opening any screen.
      if (controller.DefaultRobotArmModel is RobotArmRtcModel)
      {
        controller.ActivateNextScreen(new InstallationScreenView(), new InstallationScreenModelRtc());
        return;
      }

      if (controller.DefaultRobotArmModel is RobotArmRsiModel)
      {
        controller.ActivateNextScreen(new InstallationScreenView(), new InstallationScreenModelRsi());
        return;
      }

      if (controller.DefaultRobotArmModel is RobotArmLsiModel)
      {
        controller.ActivateNextScreen(new InstallationScreenView(), new InstallationScreenModelLsi());
        return;
      }

      if (controller.DefaultRobotArmModel is RobotArmDsiModel)
      {
        controller.ActivateNextScreen(new InstallationScreenView(), new InstallationScreenModelDsi());
      }
    }
  }
}
