/*
 * Runs a one-page teach of a robot arm's eject position. UpdatePages builds the teach page, or a
 * finish instruction page when no arm is assigned. StartWorkflowInternal enters maintenance mode,
 * locks the arm, copies the commissioning flag into the controller's collision-avoidance override
 * and opens an executor session named after the workflow. CloseWorkflowInternal undoes these
 * steps. RobotArmModel must be assigned before the start, because locking and the executor lookup
 * both use it.
 */
using System.Globalization;

using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows {
  using Main;
  using Resources;
  using Screens;


  public class TeachEjectPositionWorkflow : TeachingWorkflowBase, IAssignRobotResource {
    IRobotArmModel robotArmModel;

    /// <summary>
    /// Read once at construction, so page titles are formatted with the culture that was current
    /// when the workflow was created.
    /// </summary>
    readonly CultureInfo culture = CultureInfo.CurrentCulture;
    bool isCommissioningTask;

    public TeachEjectPositionWorkflow(TerminalController controller) : base(controller) {
      LoweredToMinRetrHeight = false;
    }


    public IRobotArmModel RobotArmModel {
      set {
        robotArmModel = value;
      }
    }


    /// <summary>
    /// Copied into the controller's CollisionAvoidanceOverruled when the workflow starts, so true
    /// overrules collision avoidance for the whole session.
    /// </summary>
    public bool IsCommissioningTask {
      get {
        return isCommissioningTask;
      }
      set {
        isCommissioningTask = value;
      }
    }


    /// <summary>
    /// Always builds exactly one page, titled as page 1 of 1.
    /// </summary>
    protected override void UpdatePages() {      
      if (robotArmModel != null) {
        var teachEjectPositionScreenView = new TeachRobotPositionScreenView();
        var teachEjectPositionScreenModel = new TeachRobotPositionScreenModel(this, robotArmModel, TeachRobotPositionScreenModel.TeachPositions.EjectPosition);
        teachEjectPositionScreenModel.Title = string.Format(culture, TerminalResources.Title_WorkflowPage, 1, 1);
        teachEjectPositionScreenModel.TitleDescription = TerminalResources.TitleDescription_TeachExchangePosition;
        AddPage(teachEjectPositionScreenView, teachEjectPositionScreenModel);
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
        return "Teach Eject Position Workflow";
      }
    }


    protected override bool StartWorkflowInternal() {
      var terminalController = Controller;
      if (terminalController == null) {
        return false;
      }

      // Maintenance mode is entered before the lock is taken, so the lock-failure branch below
      // must end it again before returning false.
      if (!terminalController.StartMaintenanceMode()) {
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
        return false;
      }

      if (!terminalController.LockRoboterResources(new[] { robotArmModel })) {
        terminalController.EndMaintenanceMode();
        ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, Base.ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
        return false;
      }
      // Set only after both maintenance mode and the lock succeed, so a failed start never leaves
      // collision avoidance overruled.
      terminalController.CollisionAvoidanceOverruled = isCommissioningTask;
      terminalController.GetAppropriateExecutor(robotArmModel).StartSession(Name);
      return true;
    }


    protected override void CloseWorkflowInternal() {
      var terminalController = Controller; 
      try {
        terminalController.GetAppropriateExecutor(robotArmModel).EndSession();
        terminalController.UnlockRoboterResources();
        terminalController.EndMaintenanceMode();
      } finally {
        terminalController.CollisionAvoidanceOverruled = false;
      }
    }

  }

}
