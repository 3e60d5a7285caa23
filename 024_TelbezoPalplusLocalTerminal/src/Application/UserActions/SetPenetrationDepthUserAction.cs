/*
 * Menu action, limited to laboratory supervisors, that starts the needle-penetration check for the
 * rack shown on a module screen. Execute first refreshes every robot arm's calibration and homing
 * flags. It then starts a CheckNeedlePenetrationWorkflow directly for an already resolved arm, or
 * routes through a selector screen where the user picks the left or right arm. If an arm is not
 * calibrated or not homed, or there is no arm, an error dialog is shown instead and no workflow
 * starts.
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
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  internal class SetPenetrationDepthUserAction : AbstractUserAction
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(SetPenetrationDepthUserAction).FullName);

    public SetPenetrationDepthUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath = null)
      : base(TerminalResources.MenuItem_CheckNeedlePenetration, menuPath)
    {
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      this.screenModel = screenModel;
    }

    public override Boolean HasPermission(AccessLevels role)
    {
      // This is a flag test, so a combined role such as supervisor plus technician also passes.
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
        // A failed lookup is only logged; a null robotArmModel later selects the selector-screen
        // path instead of a direct start.
        if (!this.TryGetRobotArmModel(out robotArmModel))
        {
          logger.Info(String.Format(CultureInfo.InvariantCulture,
            "Class '{0}': Couldn't resolve robot-arm!", this.GetType().Name));
        }

        // Each arm is reloaded before its flags are read, so the homing check below sees refreshed
        // values.
        foreach (IRobotArmModel rm in controller.RobotArmModels)
        {
          rm.Reload();
          rm.RetrieveCalibrationAndHomingFlags();
        }

        // All() over an empty arm list yields true, so with no arm models the workflow path is
        // taken.
        Boolean isHomed = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed);
        if (isHomed)
        {
          // Without a resolved arm, the workflow is built without a RobotArmModel and handed to
          // the selector. The selector offers the left and right arm references, with index 0
          // (left) preselected.
          if (robotArmModel == null)
          {
            controller.ActivateNextScreen(new RobotResourcesSelectorView(),
              new RobotResourcesSelectorViewModel(new CheckNeedlePenetrationWorkflow(controller,
                this.screenModel.MachineObject.ToModelObject<PalPlusObjects.MachineObjects.Rack>()))
              {
                SelectorItems = new MachineObjectReference[]
                {controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm},
                DefaultSelection = 0
              });

            return;
          }

          CheckNeedlePenetrationWorkflow workflow =
            new CheckNeedlePenetrationWorkflow(controller,
              this.screenModel.MachineObject.ToModelObject<PalPlusObjects.MachineObjects.Rack>()) { RobotArmModel = robotArmModel };
          controller.StartWorkflow(workflow);
        }
        else
        {
          // If every arm is calibrated, the fault must be homing; otherwise calibration is
          // reported. For example, two arms that are both calibrated, with one not homed, give the
          // not-homed message.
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
