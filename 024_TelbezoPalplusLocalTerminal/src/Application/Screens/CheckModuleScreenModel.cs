/*
 * Drives the workflow page on which the robot's teach point for one machine module is checked.
 * When the screen is created it builds the user actions, picks the teach point for the arm's head
 * and the selected index, creates the workflow assistant and a derived cancellation token, and
 * shows the object's location. When the screen is activated it first homes an agitator or mixer if
 * the object has one; otherwise it offers the check action at once. A successful check takes the
 * tool's current Y into the teach point, and every way of leaving (next, previous, back, home,
 * cancel) first runs a leave-teach-position task and then changes the screen or closes the
 * workflow. Every task here starts only after the robot arm resource is acquired, and its
 * continuations run on the current synchronization context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
  /// <summary>
  /// Screen model for checking the teach points of a module; the module comes in through
  /// MachineObject, whose setter also finds any agitator or mixer that needs homing.
  /// </summary>
  public class CheckModuleScreenModel : CheckTeachingScreenModelBase
  {
    /// <summary>
    /// Records exceptions from building tasks, a failed homing, and a robot resource that could not
    /// be acquired for the needle guide.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger(typeof(CheckModuleScreenModel).FullName);

    /// <summary>
    /// Set when the retract task succeeds and cleared when a leave task started by next or previous
    /// succeeds; while it is set, the retract action is not executable.
    /// </summary>
    private bool needleGuideRetracted;
    /// <summary>
    /// Set only after a successful check and never cleared in this class; the retract action stays
    /// disabled until it is set.
    /// </summary>
    private bool teachingChecked;

    /// <summary>
    /// Created in HandleScreenCreated; every task is built through it, so it must exist before
    /// activation starts homing.
    /// </summary>
    private WorkflowAssistant workflowAssistant;

    /// <summary>
    /// Backing field of MachineObject; assign it only through the property so that agitator and
    /// mixer stay in step with it.
    /// </summary>
    private IMachineObjectData machineObject;
    /// <summary>
    /// Non-null when the object is a vortex or thermal mixer; on activation this triggers homing.
    /// </summary>
    private IMachineObjectData mixer;
    /// <summary>
    /// Non-null when the object is an agitator; it takes precedence over mixer when the homing task
    /// is chosen.
    /// </summary>
    private IMachineObjectData agitator;

    /// <summary>
    /// Rebuilt on each screen creation and exposed through UserActions.
    /// </summary>
    private readonly List<IUserAction> userActions = new List<IUserAction>();
    /// <summary>
    /// Shows the object's location when the screen is created and hides it when the screen is
    /// deactivated.
    /// </summary>
    private readonly IdentifiableObjectHelper _identifiableObjectHelper;

    public CheckModuleScreenModel(ApplicationWorkflowBase workflowBase)
      : base(workflowBase)
    {
      _identifiableObjectHelper = new IdentifiableObjectHelper();
    }

    // inherited
    public override string StatusText => TerminalResources.StatusText_CheckTeaching;

    /// <summary>
    /// The work is done in HandleScreenActivated instead, because that handler runs each time the
    /// screen is entered.
    /// </summary>
    protected override void HandleScreenShown(object sender, EventArgs e)
    {
      // nothing to do here...
    }

    protected override void HandleScreenActivated(object sender, EventArgs e)
    {
      // inform UI about changes
      // (this is necessary for being able to activate the same screen multiple times while navigating back and forth)
      OnPropertyChanged(TitleChanged);
      // Raised on each activation, since the teach point may have been replaced by a check made
      // during an earlier visit.
      OnPropertyChanged(TeachPointChanged);
      OnPropertyChanged(InfoTextChanged);

      // is homing necessary?
      if ((agitator != null) || (mixer != null))
      {
        // The check action becomes the default only in the homing continuation, so the user cannot
        // check before homing has ended.
        HomePalDriveAsync();
      }
      else
      {
        // With nothing to home, checking can start immediately.
        DefaultUserAction = CheckTeachPointUserAction;
        OnActionsChanged(ScreenEventArgs.Empty);
      }
    }

    protected override void HandleScreenDeactivated(object sender, EventArgs e)
    {
      // Pairs with ShowLocation in HandleScreenCreated.
      _identifiableObjectHelper.HideLocation(MachineObject);
    }

    protected override void HandleScreenCreated(object sender, EventArgs e)
    {
      // Read once into a local; a null controller returns before any state is touched.
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      // Cleared first so that creating the screen again does not duplicate the actions.
      userActions.Clear();

      // Needle-guide retract is offered only for an RTC arm; it is executable only with a
      // calibrated tool that has no pipette capability, an idle or waiting machine, no running
      // utility activity, a checked teaching and a guide that is not yet retracted.
      userActions.Add(new GenericUserAction
                      {
                        Name = "RetractNeedleGuide",
                        Text = TerminalResources.MenuItem_RetractNeedleGuide,
                        ActionMethod = () => ExecuteRetractNeedleGuideAsync(),
                        IsAvailableMethod = () => robotArmModel is RobotArmRtcModel,
                        IsExecutableMethod = () =>
                                               robotArmModel != null && robotArmModel.IsMountedToolCalibrated &&
                                               !robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolPipette") &&
                                               IsMachineIdleOrWaiting() && !IsUtilityActivityRunning &&
                                               teachingChecked && !needleGuideRetracted,
                        Group = 1
                      });

      // The base class actions follow the retract action in the list.
      userActions.AddRange(CreateUserActions());

      // update information
      SetTeachingImage();
      // Teach points are taken for the left or right head and indexed by the int value of
      // SelectedTeachPoint; for example, 0 picks the head's first teach point.
      TeachPoint = MachineObject.GetTeachPoints(robotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead).ToArray()[(int)SelectedTeachPoint];

      workflowAssistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
      // Continuations test this token to decide whether to close the workflow instead of carrying
      // on.
      CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
      _identifiableObjectHelper.Initialize(controller);
      // Shown only after the helper is initialized with the controller.
      _identifiableObjectHelper.ShowLocation(MachineObject);
    }

    // inherited
    public override void HandleCancelEditingRequested()
    {
      // is machine busy? (aka: utility activity running)
      if (IsUtilityActivityRunning)
      {
        // try to request cancellation
        CancellationToken.Source.Cancel();
      }
      else
      {
        // With nothing running, the arm leaves the teach position and the workflow is closed; a
        // running activity is instead stopped through the token, and its continuation handles the
        // exit.
        LeaveTeachPositionAndCloseWorkflowAsync();
        OnActionsChanged(ScreenEventArgs.Empty);
      }
    }

    // inherited
    public override void HandleBackButtonPressed()
    {
      // is machine busy? (aka: utility activity running)
      if (IsUtilityActivityRunning)
      {
        // Back is ignored while an activity runs, so the arm is never commanded twice.
        return;
      }

      LeaveTeachPositionAndCloseWorkflowAsync();
      OnActionsChanged(ScreenEventArgs.Empty);
    }

    public override void HandleHomeButtonPressed()
    {
      // is machine busy? (aka: utility activity running)
      if (IsUtilityActivityRunning)
      {
        return;
      }

      // Unlike back and cancel, this ends on the home screen instead of closing the workflow.
      RunLeaveTechPositionAndShowHomeScreenAsync();
      OnActionsChanged(ScreenEventArgs.Empty);
    }

    // inherited/overridden from interface IUserActionContextProvider
    public override IEnumerable<IUserAction> UserActions => userActions;

    // inherited
    public override string TitleDescription => string.Format(Culture, TerminalResources.TitleDescription_CheckTeaching, MachineObject.Name);

    // inherited
    public override IMachineObjectData MachineObject
    {
      get { return machineObject; }
      set
      {
        // The guard skips recomputing the derived fields when the same object is assigned again.
        if (machineObject != value)
        {
          machineObject = value;
          agitator = value.ToModelObject<IAgitator>();
          // A vortex mixer is preferred; a thermal mixer is used only when the object is not a
          // vortex mixer.
          mixer = value.ToModelObject<VortexMixer>() ?? (IMachineObjectData) value.ToModelObject<ThermalMixer>();
        }
      }
    }

    // inherited
    protected override WorkflowAssistant WorkflowAssistant => workflowAssistant;

    // inherited
    public override string InfoText => TerminalResources.CheckTeachingScreenInstruction;

    // inherited
    protected override void ExecutePreviousPage()
    {
      TerminalController controller = Controller;

      if (controller == null)
      {
        return;
      }

      // On the first page there is no previous screen, so going back ends the workflow.
      if (Workflow.IsFirstWorkflowPageActive)
      {
        LeaveTeachPositionAndCloseWorkflowAsync();
        return;
      }

      // execute method!
      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        // True when the selected index is the last one for this head; for example, with 3 teach
        // points and SelectedTeachPoint 2, 3 == 2 + 1.
        bool isLastTeachPoint = MachineObject.GetTeachPoints(RobotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead).Count() == (int)SelectedTeachPoint + 1;
        // Page navigation passes false and isLastTeachPoint as the final two arguments, while the
        // home and close paths pass true for both.
        Task<IActivityResultData> leaveTeachPositionTask = WorkflowAssistant.CreateLeaveCheckTeachPositionTask(MachineObject.GetReference(), (int)SelectedTeachPoint, (int)SelectedTeachPoint > 0, false,
                                                                                                               isLastTeachPoint);

        // The previous screen is activated on termination whatever the outcome; only success
        // clears the retract flag, so the guide can be retracted again at the next point.
        leaveTeachPositionTask.ContinueWith("continuation leaveTeachPosition", new Continuation
                                                                               {
                                                                                 OnSucceed = task => { needleGuideRetracted = false; },
                                                                                 OnTerminate = task => controller.ActivatePreviousScreen()
                                                                               }, scheduler);

        // If the arm cannot be acquired the task never starts, so its continuation never runs; the
        // user is told and sent to the home screen instead.
        if (AcquireResource(RobotArmModel))
        {
          leaveTeachPositionTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
          controller.ActivateHomeScreen();
        }
      }
      catch (PalException ex)
      {
        // Only a PalException is caught here; the screen stays where it is and the exception is
        // just logged.
        logger.ErrorException("An internal error occured: ", ex);
      }
    }

    // inherited
    public override void ExecuteNextPage()
    {
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      // execute method!
      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        // Same computation as in ExecutePreviousPage, but on termination the next screen is
        // activated.
        bool isLastTeachPoint = MachineObject.GetTeachPoints(RobotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead).Count() == (int)SelectedTeachPoint + 1;
        Task<IActivityResultData> leaveTeachPositionTask = WorkflowAssistant.CreateLeaveCheckTeachPositionTask(MachineObject.GetReference(), (int)SelectedTeachPoint, (int)SelectedTeachPoint > 0, false,
                                                                                                               isLastTeachPoint);

        leaveTeachPositionTask.ContinueWith("continuation leaveTeachPosition", new Continuation
                                                                               {
                                                                                 OnSucceed = task => { needleGuideRetracted = false; },
                                                                                 OnTerminate = task => controller.ActivateNextScreen()
                                                                               }, scheduler);

        // The home screen is shown here as well when the arm is busy, so the workflow does not
        // remain on a page whose arm task never ran.
        if (AcquireResource(RobotArmModel))
        {
          leaveTeachPositionTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
          controller.ActivateHomeScreen();
        }
      }
      catch (PalException ex)
      {
        logger.ErrorException("An internal error occured: ", ex);
      }
    }

    /// <summary>
    /// Every outcome ends on the home screen: on termination of the task, on a busy arm, and on a
    /// PalException.
    /// </summary>
    private void RunLeaveTechPositionAndShowHomeScreenAsync()
    {
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        // Both trailing flags are true regardless of the selected point, unlike page navigation.
        Task<IActivityResultData> leaveTeachPositionTask = WorkflowAssistant.CreateLeaveCheckTeachPositionTask(MachineObject.GetReference(), (int)SelectedTeachPoint, (int)SelectedTeachPoint > 0, true, true);

        leaveTeachPositionTask.ContinueWith(new Continuation
                                            {
                                              OnTerminate = task => controller.ActivateHomeScreen()
                                            }, scheduler);

        if (AcquireResource(RobotArmModel))
        {
          leaveTeachPositionTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          controller.ActivateHomeScreen();
        }

        // notify user interface about possibly changed actions
        OnActionsChanged(ScreenEventArgs.Empty);
      }
      catch (PalException ex)
      {
        logger.ErrorException("An internal error occured: ", ex);
        controller.ActivateHomeScreen();
      }
    }

    /// <summary>
    /// Ends the workflow in an orderly way when the leave task terminates, but aborts it when the
    /// arm is busy or building the task throws.
    /// </summary>
    private void LeaveTeachPositionAndCloseWorkflowAsync()
    {
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        Task<IActivityResultData> leaveTeachPositionTask = WorkflowAssistant.CreateLeaveCheckTeachPositionTask(MachineObject.GetReference(), (int)SelectedTeachPoint, (int)SelectedTeachPoint > 0, true, true);

        // Closes on termination rather than on success, so a failed leave task still ends the
        // workflow.
        leaveTeachPositionTask.ContinueWith(new Continuation
                                            {
                                              OnTerminate = task => controller.CloseWorkflow(null, false)
                                            }, scheduler);

        if (AcquireResource(RobotArmModel))
        {
          leaveTeachPositionTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          controller.AbortWorkflow();
        }

        // notify user interface about possibly changed actions
        OnActionsChanged(ScreenEventArgs.Empty);
      }
      catch (PalException ex)
      {
        logger.ErrorException("An internal error occured: ", ex);
        controller.AbortWorkflow();
      }
    }

    /// <summary>
    /// asynchronously checks the teach position;
    /// on success the current Y position of the robot is taken over into the teach point
    /// </summary>
    protected override void CheckPositionAsync()
    {
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      // execute method!
      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        // The final true is passed for every check made from this screen.
        var checkTeachPositionTask = WorkflowAssistant.CreateCheckTeachPositionTask(MachineObject.GetReference(), (int)SelectedTeachPoint, true);

        checkTeachPositionTask.ContinueWith("continuation checkTeachPosition", new Continuation<IActivityResultData>
                                              {
                                                OnRefuse = task =>
                                                             {
                                                               // After a cancellation no error is shown, because
                                                               // the task's failure is then expected.
                                                               if (!CancellationToken.IsCancellationRequested)
                                                               {
                                                                 ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure);
                                                               }
                                                             },
                                                OnFail = task =>
                                                           {
                                                             if (!CancellationToken.IsCancellationRequested)
                                                             {
                                                               // A localized runtime error from the task is
                                                               // preferred; the generic check-failure message is
                                                               // used only when none is available.
                                                               string errorText = task.GetLocalizedRuntimeError();

                                                               if (errorText != null)
                                                               {
                                                                 ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorText);
                                                               }
                                                               else
                                                               {
                                                                 ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure);
                                                               }
                                                             }
                                                           },
                                                OnSucceed = task =>
                                                              {
                                                                // Only Y is taken over; for example, teach point
                                                                // (10, 20, 30) with the tool at Y 21.5 becomes (10,
                                                                // 21.5, 30).
                                                                TeachPoint = new Vector(TeachPoint.X, GetCurrentPosition(RobotPart.Tool).Y, TeachPoint.Z);
                                                                // Makes the retract action executable.
                                                                teachingChecked = true;
                                                              },
                                                OnTerminate = task =>
                                                                {
                                                                  // check for exit even if task failed
                                                                  alreadyExecuting = true;

                                                                  // A cancel requested during the check is finished
                                                                  // here by leaving the teach position and closing the
                                                                  // workflow.
                                                                  if (CancellationToken.IsCancellationRequested)
                                                                  {
                                                                    LeaveTeachPositionAndCloseWorkflowAsync();
                                                                    return;
                                                                  }

                                                                  // After a check that was not cancelled, whatever its
                                                                  // outcome, the default action moves on to the next
                                                                  // screen.
                                                                  DefaultUserAction = ActivateNextScreenUserAction;
                                                                  OnActionsChanged(ScreenEventArgs.Empty);
                                                                }
                                              }, scheduler);

        // When the arm is busy the user is informed and the workflow is aborted, since checking
        // cannot go ahead.
        if (AcquireResource(RobotArmModel))
        {
          checkTeachPositionTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
          controller.AbortWorkflow();
        }

        // notify user interface about possibly changed actions
        OnActionsChanged(ScreenEventArgs.Empty);
      }
      catch (PalException ex)
      {
        logger.ErrorException("An internal error occured: ", ex);
        controller.AbortWorkflow();
      }
    }

    /// <summary>
    /// Gives no feedback to the user when the arm is busy; that case is only logged.
    /// </summary>
    private void ExecuteRetractNeedleGuideAsync()
    {
      if (Controller == null)
      {
        return;
      }

      // initiate execution of task
      Task<IActivityResultData> task = workflowAssistant.CreateRetractNeedleGuideTask(machineObject.GetReference());

      // Shared by the refuse and fail paths, and silent once cancellation has been requested.
      Action<Task> errorAction = t =>
                                 {
                                   if (!CancellationToken.IsCancellationRequested)
                                   {
                                     ShowErrorMessage(MessagesKeys.RetractNeedleGuide_RefusedOrFailed);
                                   }
                                 };

      // Success sets the retract flag, which disables the retract action until the next page
      // change.
      task.ContinueWith("continuation retractNeedleGuide", new Continuation
                                                           {
                                                             OnRefuse = errorAction,
                                                             OnFail = errorAction,
                                                             OnSucceed = t => needleGuideRetracted = true
                                                           }, TaskScheduler.FromCurrentSynchronizationContext());

      if (AcquireResource(RobotArmModel))
      {
        task.Start(GetAppropriateExecutor(RobotArmModel));
      }
      else
      {
        logger.Error("Acquiring robot-resource failed!");
      }
    }

    /// <summary>
    /// Homes the agitator or mixer before checking; the agitator is chosen when both are present.
    /// </summary>
    private void HomePalDriveAsync()
    {
      TerminalController controller = Controller;
      if (controller == null)
      {
        return;
      }

      // execute method!
      try
      {
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        Task<IActivityResultData> homeTask;
        if (agitator != null)
        {
          homeTask = workflowAssistant.CreateHomeAgitatorTask();
        }
        else
        {
          homeTask = workflowAssistant.CreateHomeMixerTask();
        }

        homeTask.ContinueWith(new Continuation
                              {
                                OnTerminate = task =>
                                              {
                                                // A cancel during homing closes the workflow through
                                                // the base cleanup rather than offering the check.
                                                if (CancellationToken.IsCancellationRequested)
                                                {
                                                  CleanupAndCloseWorkflowAsync(true);
                                                  return;
                                                }

                                                // Whatever the homing result, the check action is
                                                // offered once homing ends without cancellation.
                                                DefaultUserAction = CheckTeachPointUserAction;
                                                OnActionsChanged(ScreenEventArgs.Empty);
                                              }
                              }, scheduler);

        if (AcquireResource(RobotArmModel))
        {
          homeTask.Start(GetAppropriateExecutor(RobotArmModel));
        }
        else
        {
          // With the arm busy homing cannot run, so the screen is left for the home screen.
          controller.ActivateHomeScreen();
        }
      }
      catch (PalException ex)
      {
        // A failure to build the homing task is logged at info level, and checking is still
        // offered as the default action.
        logger.Info("Could not run HomeAgitator respectively HomeMixer. Exception: " + ex.Message);
        DefaultUserAction = CheckTeachPointUserAction;
      }
    }
  }
}
