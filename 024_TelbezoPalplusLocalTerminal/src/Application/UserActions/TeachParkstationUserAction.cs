/*
 * Menu action, limited to laboratory supervisors, that starts teaching for the park station shown
 * on a module screen. It refreshes every arm's flags and requires all arms to be calibrated and
 * homed. It then starts a TeachParkstationWorkflow for the screen's machine object, either
 * directly with a resolved arm or through a selector that offers the left and right arms. Unlike
 * TeachModuleUserAction, it checks neither rack configuration nor tool presence before starting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.Application.Workflows;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  internal class TeachParkstationUserAction : AbstractUserAction
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(TeachParkstationUserAction).FullName);

    /// <summary>
    /// The menu caption reuses the module-teaching resource text.
    /// </summary>
    public TeachParkstationUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
      : base(TerminalResources.MenuItem_TeachModule, menuPath)
    {
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      this.screenModel = screenModel;
    }

    public override Boolean HasPermission(AccessLevels role)
    {
      // True for any role that contains the supervisor flag.
      return (role & AccessLevels.LaboratorySupervisor) > AccessLevels.None;
    }

    public override Boolean IsAvailable
    {
      get
      {
        TerminalController controller = this.screenModel.Controller;
        if (controller == null)
        {
          return false;
        }

        return this.HasPermission(controller.UserRole);
      }
    }

    public override Boolean IsExecutable
    {
      get
      {
        TerminalController controller = this.screenModel.Controller;
        if (controller == null)
        {
          return false;
        }

        // The controller is checked first because RobotResources is read from it; an idle machine,
        // a left arm and no edit mode must then all hold.
        return this.screenModel.IsMachineIdle() &&
               controller.RobotResources.HasLeftRobotArm &&
               !this.screenModel.IsInEditMode;
      }
    }

    public override void Execute()
    {
      TerminalController controller = this.screenModel.Controller;
      if (controller == null)
      {
        return;
      }

      if (controller.RobotResources.HasLeftRobotArm || controller.RobotResources.HasRightRobotArm)
      {
        IRobotArmModel robotArmModel;
        // A failed lookup is only logged; a null model later sends the user to the arm selector.
        if (!this.TryGetRobotArmModel(out robotArmModel))
        {
          logger.Info(String.Format(CultureInfo.InvariantCulture,
            "Class '{0}': Couldn't resolve robot-arm!", this.GetType().Name));
        }

        foreach (IRobotArmModel rm in controller.RobotArmModels)
        {
          rm.Reload();
          rm.RetrieveCalibrationAndHomingFlags();
        }

        // All() is true over an empty arm list, so with no arm models the teach path is taken.
        Boolean isHomed = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed);
        if (isHomed)
        {
          if (robotArmModel == null)
          {
            // The workflow is created without an arm and handed to the selector, which lists the
            // left arm and then the right, with index 0 preselected.
            controller.ActivateNextScreen(new RobotResourcesSelectorView(),
              new RobotResourcesSelectorViewModel(new TeachParkstationWorkflow(controller,
                this.screenModel.MachineObject))
              {
                SelectorItems = new MachineObjectReference[]
                {controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm},
                DefaultSelection = 0
              });

            return;
          }

          TeachParkstationWorkflow workflow =
            new TeachParkstationWorkflow(controller, this.screenModel.MachineObject) { RobotArmModel = robotArmModel };
          controller.StartWorkflow(workflow);
        }
        else
        {
          // If every arm is calibrated, the missing step must be homing; otherwise the calibration
          // message is reported.
          String message = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated)
            ? ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotHomed)
            : ModelTranslations.FormatMessage(MessagesKeys.MessageDrivesNotCalibrated);
          ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
        }
      }
      else
      {
        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
          ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
      }
    }
  }
}
