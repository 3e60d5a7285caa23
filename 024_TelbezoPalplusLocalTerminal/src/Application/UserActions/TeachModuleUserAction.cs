/*
 * Menu action, limited to laboratory supervisors, that starts teaching for the single module shown
 * on a module screen. The constructor rejects a screen model that has no machine object or no
 * left-head teach points. Execute refreshes the arm flags and the screen model, then requires that
 * the rack parameters are set, that all arms are calibrated and homed, and that a tool is mounted
 * or parked. It then starts a TeachModulesWorkflow directly or through an arm selector screen. The
 * action also passes itself to that workflow as the provider of teachable modules, and that
 * provider yields only the screen's machine object.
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
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
  internal class TeachModuleUserAction : AbstractUserAction, ITeachableModulesProvider
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(TeachModuleUserAction).FullName);

    public TeachModuleUserAction(ModuleScreenModel screenModel, IEnumerable<string> menuPath)
      : base(TerminalResources.MenuItem_TeachModule, menuPath)
    {
      if (screenModel == null)
      {
        throw new ArgumentNullException("screenModel");
      }

      if (screenModel.MachineObject == null)
      {
        throw new ArgumentException(TARGET);
      }

      // Only the left-head teach points are checked; a null result rejects the module.
      if (screenModel.MachineObject.GetTeachPoints(RobotResources.LeftHead) == null)
      {
        throw new ArgumentException("teachPoints");
      }

      this.screenModel = screenModel;
    }

    public override Boolean HasPermission(AccessLevels role)
    {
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
        // && short-circuits, so controller.RobotResources is read only when a controller exists.
        return controller != null &&
               (this.screenModel.IsTeachable &&
                this.screenModel.IsMachineIdle() &&
                controller.RobotResources.HasLeftRobotArm &&
                !this.screenModel.IsUtilityActivityRunning &&
                !this.screenModel.IsInEditMode);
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
        // A failed lookup is only logged; a null model later routes to the arm selector screen.
        if (!this.TryGetRobotArmModel(out robotArmModel))
        {
          logger.Info(CultureInfo.InvariantCulture,
            "Class '{0}': Couldn't resolve robot-arm!", this.GetType().Name);
        }

        foreach (IRobotArmModel rm in controller.RobotArmModels)
        {
          rm.Reload();
          rm.RetrieveCalibrationAndHomingFlags();
        }

        // The screen model is reloaded before the rack check so that the parameters read next are
        // current.
        this.screenModel.Reload(true);
        IMachineObjectData teachModule = this.screenModel.MachineObject;
        // Teaching an unconfigured rack is refused before any arm state is inspected.
        if (!this.IsRackConfigured(teachModule))
        {
          ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
            ModelTranslations.FormatMessage(MessagesKeys.MessageConfigureAllParamsBeforeTeaching));
          return;
        }

        Boolean isHomed = controller.RobotArmModels.All(item => item.IsRobotArmCalibrated && item.IsRobotArmHomed);
        if (isHomed)
        {
          ParkStationModel parkStationModel = controller.ParkStationModel;
          // Teaching needs a tool, either mounted on any arm or held anywhere in the park station.
          if (controller.RobotArmModels.Any(item => item.IsToolMounted) ||
              parkStationModel.GetTools().Any())
          {
            if (robotArmModel == null)
            {
              // The workflow receives this action as its module provider, so it teaches exactly
              // the screen's module.
              controller.ActivateNextScreen(new RobotResourcesSelectorView(),
                new RobotResourcesSelectorViewModel(new TeachModulesWorkflow(controller, this))
                {
                  SelectorItems = new MachineObjectReference[]
                  {controller.RobotResources.LeftRobotArm, controller.RobotResources.RightRobotArm},
                  DefaultSelection = 0
                });

              return;
            }

            TeachModulesWorkflow workflow = new TeachModulesWorkflow(controller, this) { RobotArmModel = robotArmModel };
            controller.StartWorkflow(workflow);
          }
          else
          {
            ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
              ModelTranslations.FormatMessage(MessagesKeys.MessageNoTool));
          }
        }
        else
        {
          // If every arm is calibrated, the missing step must be homing; otherwise calibration is
          // reported. For example, two calibrated arms with one not homed give the not-homed
          // message.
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

    /// <summary>
    /// Walks two parent links up, from the module to its rack column and then to that column's
    /// holder, and reports whether the holder has the IDrawer capability. A missing reference, or a
    /// lookup that returns null, ends the walk with false.
    /// </summary>
    private Boolean IsInStackDrawer(IMachineObjectData teachModule)
    {
      TerminalController controller = this.screenModel.Controller;
      MachineObjectReference rackColumnObjectReference = teachModule.Parent;
      if (rackColumnObjectReference == null)
      {
        return false;
      }

      IMachineObjectData rackColumn = controller.MachineServices.DataService.GetMachineObject(rackColumnObjectReference);
      if (rackColumn == null)
      {
        return false;
      }

      MachineObjectReference orHolderObjectReference = rackColumn.Parent;
      if (orHolderObjectReference == null)
      {
        return false;
      }

      IMachineObjectData orHolder = controller.MachineServices.DataService.GetMachineObject(orHolderObjectReference);
      if (orHolder == null)
      {
        return false;
      }

      return orHolder.MachineObjectDescription.HasCapability("IDrawer");
    }

    /// <summary>
    /// Only objects with the IRack capability are checked; all others count as configured. RackType
    /// must have a value only if the object defines that parameter, while RackItemType must always
    /// have one. For example, a rack with no RackType parameter but with RackItemType set passes.
    /// </summary>
    private Boolean IsRackConfigured(IMachineObjectData teachModule)
    {
      if (teachModule.MachineObjectDescription.HasCapability("IRack"))
      {
        if (teachModule.Parameters.Any(p => p.Name.Equals("RackType")) &&
            teachModule.GetParameter("RackType").Value == null)
        {
          return false;
        }

        if (teachModule.GetParameter("RackItemType").Value == null)
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Ignores both arguments and returns a one-element array holding the screen's machine object,
    /// so the workflow sees only this module.
    /// </summary>
    public IEnumerable<IMachineObjectData> GetTeachablePalModules(
      IMachineDataService unused1,
      Predicate<IMachineObjectData> unused2)
    {
      return new[] { this.screenModel.MachineObject };
    }
  }
}
