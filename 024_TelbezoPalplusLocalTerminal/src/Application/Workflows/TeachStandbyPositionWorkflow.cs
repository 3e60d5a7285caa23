/*
 * Runs a one-page teach of a robot arm's standby position. UpdatePages shows the standby teach
 * page for the assigned arm, or only a finish instruction page when no arm is set.
 * StartWorkflowInternal enters maintenance mode, locks the arm and opens an executor session named
 * after the workflow. CloseWorkflowInternal releases these in reverse order. RobotArmModel must be
 * assigned before the start, because locking and the executor lookup both use it.
 */
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows {
  using Main;
  using Resources;
  using Screens;


  public class TeachStandbyPositionWorkflow : TeachingWorkflowBase, IAssignRobotResource {
    private IRobotArmModel robotArmModel;

    /// <summary>
    /// Read once at construction, so titles use the culture that was current when the workflow was
    /// created.
    /// </summary>
    readonly CultureInfo culture = CultureInfo.CurrentCulture;


    public TeachStandbyPositionWorkflow(TerminalController controller) : base(controller) {
      LoweredToMinRetrHeight = false;
    }


    public IRobotArmModel RobotArmModel {
      set {
        robotArmModel = value;
      }
    }


    /// <summary>
    /// Exactly one page is built, titled as page 1 of 1.
    /// </summary>
    protected override void UpdatePages() {
      if (robotArmModel != null) {
        var teachStandbyScreenView = new TeachStandbyPositionScreenView();
        var teachStandbyScreenModel = new TeachStandbyPositionScreenModel(this, robotArmModel);
        teachStandbyScreenModel.Title = string.Format(culture, TerminalResources.Title_WorkflowPage, 1, 1);
        AddPage(teachStandbyScreenView, teachStandbyScreenModel);
      }
      else {
        var finishScreenView = new InstructionScreenViewBase();
        var finishScreenModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_TeachWorkflowFinish, TerminalResources.StatusText_TeachModules);
        finishScreenModel.Title = string.Format(culture, TerminalResources.Title_WorkflowPage, 1, 1);
        finishScreenModel.RobotArmModel = null;
        AddPage(finishScreenView, finishScreenModel);
      }
    }


    public override string Name {
      get {
        return "Teach Standby Position Workflow";
      }
    }


    protected override bool StartWorkflowInternal() {
      var terminalController = Controller;
      if (terminalController == null) {
        return false;
      }

      // Maintenance mode comes first; a lock failure therefore ends it again before reporting the
      // robot as busy.
      if (!terminalController.StartMaintenanceMode()) {
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
        return false;
      }
      if (!terminalController.LockRoboterResources(new[] { robotArmModel })) {
        terminalController.EndMaintenanceMode();
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
        return false;
      }
      terminalController.GetAppropriateExecutor(robotArmModel).StartSession(Name);
      return true;
    }


    /// <summary>
    /// Reverse of the start order: the session is ended, the arm is unlocked, and maintenance mode
    /// is left last.
    /// </summary>
    protected override void CloseWorkflowInternal() {
      Controller.GetAppropriateExecutor(robotArmModel).EndSession();
      Controller.UnlockRoboterResources();
      Controller.EndMaintenanceMode();
    }

  }

}
