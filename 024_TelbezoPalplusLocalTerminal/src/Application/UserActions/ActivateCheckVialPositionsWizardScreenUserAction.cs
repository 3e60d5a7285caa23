/*
 * Offers the check-vial-positions menu entry. IsExecutable enables it only when the machine state
 * can be read, the machine is idle and a left robot arm exists. Execute then runs a chain of
 * guards: some robot arm present, every arm calibrated and homed, and a tool mounted or parked.
 * The first guard that fails shows an error dialog and ends Execute. Execute next collects the
 * machine objects whose descriptions have the ITeachTarget capability and match the current user
 * role, and hands that list to a CheckVialPositionsWorkflow. Dual-head robots choose an arm on a
 * selector screen first; other robots start the workflow on the default arm.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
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
  /// Activates the check vial position screen.
  /// </summary>
  internal class ActivateCheckVialPositionsWizardScreenUserAction : AbstractUserAction
  {
    #region Logger
    /// <summary>
    /// The logger.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(ActivateCheckVialPositionsWizardScreenUserAction).FullName);
    #endregion

    /// <summary>
    /// The terminal controller.
    /// </summary>
    private readonly TerminalController controller;

    /// <summary>
    /// Initializes a new instance of the <see cref="ActivateCheckVialPositionsWizardScreenUserAction"/> class.
    /// </summary>
    /// <param name="controller">The controller.</param>
    /// <param name="menuPath">The menu path.</param>
    public ActivateCheckVialPositionsWizardScreenUserAction(TerminalController controller, IEnumerable<string> menuPath)
        : base(TerminalResources.MenuItem_CheckVialPositions, menuPath)
    {
      if (controller == null)
      {
        throw new ArgumentNullException("controller");
      }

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
        // If reading the state throws PalOperationFailedException, the exception is logged and the
        // action is reported as not executable, so the getter does not throw.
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
        {
          return false;
        }

        // An idle machine without a left arm still leaves the action disabled.
        return controller.RobotResources.HasLeftRobotArm;
      }
    }

    /// <summary>
    /// Executes the user action.
    /// </summary>
    public override void Execute()
    {
      if (controller == null)
      {
        return;
      }

      // The error dialog appears only when neither a left nor a right arm is present.
      if (!controller.RobotResources.HasLeftRobotArm && !controller.RobotResources.HasRightRobotArm)
      {
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
        return;
      }

      // All Robot arms must be calibrated and homed
      foreach (var robotArm in controller.RobotArmModels)
      {
        // Each model is reloaded and its calibration and homing flags are fetched before the check
        // below reads IsRobotArmCalibrated and IsRobotArmHomed.
        robotArm.Reload();
        robotArm.RetrieveCalibrationAndHomingFlags();
      }

      if (!controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed))
      {
        // The message is chosen by which flag fails. For example, with two arms that are both
        // calibrated but one not homed, every arm passes the calibration test, so the not-homed
        // message is shown. If any arm is uncalibrated, the not-calibrated message wins.
        var messageKey = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated) ? MessagesKeys.MessageDrivesNotHomed : MessagesKeys.MessageDrivesNotCalibrated;
        string message = ModelTranslations.FormatMessage(messageKey);
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
        return;
      }

      // check if allowed tools are available at the park station
      var parkStationModel = controller.ParkStationModel;
      // The error is raised only when no arm has a tool mounted and the park station returns no
      // tool at all.
      if (!(controller.RobotArmModels.Any(item => item.IsToolMounted) || (parkStationModel.GetTools().FirstOrDefault() != null)))
      {
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoToolAvailableForCheckTeaching));
        return;
      }


      // getting potential reference list of vial positions
      var targetMachineObjects = new List<IMachineObjectData>();
      try
      {
            // A descriptor is kept when its AccessLevel shares at least one flag bit with the
            // current user role.
            var descriptors = controller.MachineServices.DataService.GetMachineObjectDescriptionsByCapability("ITeachTarget").Where(item => (item.AccessLevel & controller.UserRole) > 0);

            foreach (var descriptor in descriptors)
            {
                var reference = MachineObjectReference.FromDescription(descriptor.Name);
                targetMachineObjects.AddRange(controller.MachineServices.DataService.GetMachineObjects(reference, ParameterFragment.None));
            }
      }
      catch (PalException exception)
      {
        // The failure is only logged: no dialog is shown and no workflow is started.
        logger.Error(CultureInfo.InvariantCulture, "Collecting potential targets failed with message: " + exception.Message);
        return;
      }

      var checkVialPositionsWorkflow = new CheckVialPositionsWorkflow(controller, targetMachineObjects);
      // On a dual-head robot the selector screen receives the workflow, with the left arm
      // preselected at index 0.
      if (controller.RobotResources.IsDualHeadRobot)
      {
        controller.ActivateNextScreen(new RobotResourcesSelectorView(), new RobotResourcesSelectorViewModel(checkVialPositionsWorkflow)
        {
          SelectorItems = new[] { controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm },
          DefaultSelection = 0
        });
        return;
      }

      // Single-head robots bind the workflow to the default arm model before starting it.
      checkVialPositionsWorkflow.RobotArmModel = controller.DefaultRobotArmModel;
      controller.StartWorkflow(checkVialPositionsWorkflow);
    }
  }
}
