/*
 * Screen model that lets the operator run a tool change or tool pick for one robot arm and then
 * moves the workflow on. Creating the screen installs a default user action whose handler chooses
 * an activity from the tool and the machine's stations. It wraps that activity in a long-running
 * task and starts it on the arm's executor once the arm resource is acquired. Continuations run on
 * the caller's synchronization context and show errors, navigate, or abort the workflow. The stop,
 * back and home handlers share the abort flag and the move-to-home helper, which ends the workflow
 * after the arm returns.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.Resources;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
    /// <summary>
    /// Model for the change tool screen.
    /// </summary>
    public class ChangeToolScreenModel : ApplicationScreenModelBase, IScreenModelRunningWorkflow {
        /// <summary>
        /// Where a successful run leads: Next goes one screen forward, Previous goes two screens
        /// back, and None goes one screen back.
        /// </summary>
        public enum WorkflowNavigation {
            None,
            Next,
            Previous,
        }

        /// <summary>
        /// Property names passed to OnPropertyChanged, so a bound view can tell which value to
        /// reload.
        /// </summary>
        public const string TitleChanged = "Title";
        public const string InstructionTextChanged = "InfoText";
        public const string TeachingImageChanged = "TeachingImage";
        /// <summary>
        /// Prefix logged together with the PalException when building or starting a task fails.
        /// </summary>
        public const string ErrorDuringTaskCreation = "Error during creation of a task encountered: ";
        private static readonly Logger logger = LogManager.GetLogger(typeof(ChangeToolScreenModel).FullName);

        /// <summary>
        /// Set by the stop button while the arm's executor is busy and read by the task
        /// continuations to skip error dialogs and navigation. It is cleared again when the task
        /// terminates.
        /// </summary>
        private volatile bool userAbortRequest;
        private readonly string statusText;
        private string instructionText;

        private ApplicationWorkflowBase workflow;

        /// <summary>
        /// Lazily filled results of the capability queries; null means the machine data has not
        /// been asked yet.
        /// </summary>
        private bool? hasActiveParkStation;
        private bool? hasChangeStation;

        private List<IUserAction> userActions = new List<IUserAction>();

        /// <summary>
        /// The status text is required and fixed for the model's lifetime; the instruction text
        /// starts as the change tool resource text.
        /// </summary>
        public ChangeToolScreenModel(string statusText) {
            if (statusText == null) {
                throw new ArgumentNullException("statusText");
            }

            this.statusText = statusText;
            this.instructionText = TerminalResources.InfoText_ChangeTool;
        }

        /// <inheritdoc/>
        public override String StatusText {
            get { return statusText; }
        }

        /// <summary>
        /// Informational text to be displayed on the screen.
        /// </summary>
        public string InstructionText {
            get { return instructionText; }
            set { instructionText = value; }
        }

        public IRobotArmModel RobotArmModel { get; set; }

        /// <inheritdoc/>
        public override IEnumerable<IUserAction> UserActions {
            get { return userActions; }
        }

        public IMachineObjectData Tool { get; set; }

        /// <inheritdoc/>
        protected override void HandleScreenActivated(object sender, EventArgs e) {
            // Raised on every activation so the view reloads the instruction text and title each
            // time the screen becomes active.
            this.OnPropertyChanged(InstructionTextChanged);
            this.OnPropertyChanged(TitleChanged);
        }

        /// <inheritdoc/>
        protected override void HandleScreenDeactivated(object sender, EventArgs e) {
        }

        /// <inheritdoc/>
        protected override void HandleScreenCreated(object sender, EventArgs e) {
            // Without a controller no action is installed, so DefaultUserAction keeps whatever it
            // held before.
            if (Controller == null) {
                return;
            }

            // Rebuilt on each creation and left empty, so the screen offers only the default
            // action.
            userActions = new List<IUserAction>();

            DefaultUserAction = new GenericUserAction {
                Name = "ChangeTool",
                Text = Tool != null ? TerminalResources.MenuItem_ChangeTool : TerminalResources.MenuItem_NextStep,
                ActionMethod = () => {
                    this.RunChangeToolAsync();
                },
                IsExecutableMethod = () => {
                    // Enabled only while the machine is idle or waiting, no utility activity runs
                    // and the screen's cancellation token is not signalled.
                    return this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && !this.CancellationToken.IsCancellationRequested;
                },
                IsAvailableMethod = () => {
                    return true;
                }
            };
        }

        /// <inheritdoc/>
        protected override void HandleScreenShown(object sender, EventArgs e) {
        }

        /// <inheritdoc/>
        public override void HandleCancelEditingRequested() {
            logger.Info("HandleCancelEditingRequested() called.");
            base.HandleCancelEditingRequested();
        }

        /// <inheritdoc/>
        public override void HandleStopButtonPressed() {
            TerminalController controller = Controller;
            // The flag is set only while the executor is busy. A flag set while idle would stay
            // set until the next task terminated and would suppress that run's dialogs and
            // navigation.
            if ((controller != null) && controller.GetAppropriateExecutor(RobotArmModel).IsBusy) {
                userAbortRequest = true;
            }
            base.HandleStopButtonPressed();
        }

        /// <inheritdoc/>
        public override void HandleBackButtonPressed() {
            TerminalController controller = Controller;
            // Ignored while a message is shown or the executor is busy; otherwise the arm is sent
            // home and the workflow aborted.
            if ((controller != null) && !controller.TerminalShell.IsShowingMessage && !controller.GetAppropriateExecutor(RobotArmModel).IsBusy) {
                RunMoveToHomeAndAbortWorkflowAsync();
            }
        }

        /// <inheritdoc/>
        public override void HandleHomeButtonPressed() {
            TerminalController controller = Controller;
            // Same guard and effect as the back button.
            if ((controller != null) && !controller.TerminalShell.IsShowingMessage && !controller.GetAppropriateExecutor(RobotArmModel).IsBusy) {
                RunMoveToHomeAndAbortWorkflowAsync();
            }
        }

        /// <inheritdoc/>
        public override void HandleBothFunctionButtonsPressed() {
        }

        /// <summary>
        /// The title of the dialog.
        /// </summary>
        public String Title {
            get;
            set;
        }

        /// <summary>
        /// The description of the dialog.
        /// </summary>
        public String TitleDescription {
            get;
            set;
        }

        public WorkflowNavigation NextNavigation {
            get;
            set;
        }

        public ApplicationWorkflowBase Workflow {
            get { return workflow; }
            set { workflow = value; }
        }

        /// <summary>
        /// Any machine object with the IActiveParkStation capability selects the park activity in
        /// RunChangeToolAsync; the answer is queried once and cached.
        /// </summary>
        private bool HasActiveParkStation {
            get {
                if (!this.hasActiveParkStation.HasValue) {
                    IMachineDataService dataService = this.Controller?.MachineServices.DataService;

                    this.hasActiveParkStation = dataService.GetMachineObjects(MachineObjectReference.FromCapability("IActiveParkStation")).Any();
                }

                return this.hasActiveParkStation.Value;
            }
        }

        /// <summary>
        /// Tests the IPassiveParkStation capability. A hit selects the pick activity, but only when
        /// no active park station exists; the answer is cached.
        /// </summary>
        private bool HasChangeStation {
            get {
                if (!this.hasChangeStation.HasValue) {
                    IMachineDataService dataService = this.Controller?.MachineServices.DataService;

                    this.hasChangeStation = dataService.GetMachineObjects(MachineObjectReference.FromCapability("IPassiveParkStation")).Any();
                }

                return this.hasChangeStation.Value;
            }
        }

        /// <summary>
        /// Activity choice, traced: with a tool and an active park station, ChangeToolUtility gets
        /// both the tool and the arm. With a tool and only a passive station, PickToolUtility gets
        /// the tool as MachineObject and the arm as RobotArm. Without a tool, ChangeToolUtility
        /// gets only the arm if the data service reports it available. Any other case leaves
        /// activityData null and throws below.
        /// </summary>
        private void RunChangeToolAsync() {
            TerminalController controller = Controller;
            IMachineObjectData tool = Tool;
            // The name goes into the dual-head error text, so a null tool still yields a printable
            // placeholder.
            string toolName = tool != null ? tool.Name : TerminalResources.FieldContent_NullReference;
            if (controller != null) {
                IMachineDataService dataService = controller.MachineServices.DataService;
                try {
                    ActivityData activityData = null;
                    if (tool != null) {
                        // Use park unit instead of PickAndPlace activity
                        if (HasActiveParkStation) {
                            ChangeToolUtility activity = ActivityFactory.Create<ChangeToolUtility>();
                            activity.Tool.Value = tool.GetReference();
                            activity.MachineObject.Value = this.RobotArmModel.GetRobotArm().GetReference();
                            activityData = activity;
                        }
                        else if (HasChangeStation) {
                            PickToolUtility activity = ActivityFactory.Create<PickToolUtility>();
                            activity.MachineObject.Value = tool.GetReference();
                            activity.RobotArm.Value = this.RobotArmModel.GetRobotArm().GetReference();
                            activityData = activity;
                        }
                    }
                    else if (dataService.CheckActivityAvailability("ChangeToolUtility")) {
                        ChangeToolUtility activity = ActivityFactory.Create<ChangeToolUtility>();
                        activity.MachineObject.Value = this.RobotArmModel.GetRobotArm().GetReference();
                        activityData = activity;
                    }

                    if (activityData == null) {
                        throw new PalInvalidResourceException("No pick- or park-tool activity available!");
                    }

                    // create task
                    Task<IActivityResultData> task = ActivityTaskScheduler.CreateActivityTask(activityData, CancellationToken.None, TaskCreationOptions.LongRunning);
                    // Continuations scheduled here run on the caller's synchronization context, so
                    // dialogs and screen changes happen on that thread. Without a current context
                    // this call throws InvalidOperationException.
                    TaskScheduler guiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                    task.ContinueWith(new Continuation<IActivityResultData> {
                        OnRefuse = t => ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, controller.RobotResources.IsDualHeadRobot ?
                            ModelTranslations.FormatMessage(MessagesKeys.MessageDualHeadChangeToolFailed, (IEnumerable<object>)new object[] { toolName, RobotArmModel.GetRobotArm().Name }) :
                            ModelTranslations.FormatMessage(MessagesKeys.MessageChangeToolFailed, (IEnumerable<object>)new object[0])),
                        OnFail = t => {
                            // Dialog choice: with no localized error, the generic text is shown; a
                            // dual-head robot always gets the tool-and-arm text even when a reason
                            // exists; otherwise the runtime reason itself is shown. The dialog is
                            // skipped after a user stop, but the workflow is aborted in every
                            // case.
                            if (!userAbortRequest) {
                                string reason = t.GetLocalizedRuntimeError();

                                if (reason == null) {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                                        controller.RobotResources.IsDualHeadRobot ?
                                        ModelTranslations.FormatMessage(MessagesKeys.MessageDualHeadChangeToolFailed, (IEnumerable<object>)new object[] { toolName, RobotArmModel.GetRobotArm().Name }) :
                                        ModelTranslations.FormatMessage(MessagesKeys.MessageChangeToolFailed, (IEnumerable<object>)new object[0]));
                                }
                                else if (controller.RobotResources.IsDualHeadRobot) {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageDualHeadChangeToolFailed, (IEnumerable<object>)new object[] { toolName, RobotArmModel.GetRobotArm().Name }));
                                }
                                else {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, reason);
                                }
                            }
                            controller.AbortWorkflow();
                        },
                        OnSucceed = t => {
                            // After a user stop the screen stays where it is.
                            if (!userAbortRequest) {
                                if (this.NextNavigation == WorkflowNavigation.Next) {
                                    controller.ActivateNextScreen();
                                }
                                else if (this.NextNavigation == WorkflowNavigation.Previous) {
                                    controller.ActivatePreviousScreen();
                                    controller.ActivatePreviousScreen();
                                }
                                else {
                                    controller.ActivatePreviousScreen();
                                }
                            }
                        },
                        OnTerminate = t => {
                            // Clears the stop flag for the next run and reports that the actions
                            // changed, so their enabled state can be refreshed.
                            userAbortRequest = false;
                            this.OnActionsChanged(ScreenEventArgs.Empty);
                        }
                    }, guiScheduler);

                    // If the arm resource cannot be acquired, the task is never started and its
                    // continuations never fire. The info dialog and the action refresh take the
                    // place of OnTerminate.
                    if (AcquireResource(this.RobotArmModel)) {
                        ActivityTaskScheduler appropriateExecutor = controller.GetAppropriateExecutor(this.RobotArmModel);

                        task.Start(appropriateExecutor);
                    }
                    else {
                        ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                        this.OnActionsChanged(ScreenEventArgs.Empty);
                    }
                }
                catch (PalException ex) {
                    logger.ErrorException(ErrorDuringTaskCreation, ex);
                    RunMoveToHomeAndAbortWorkflowAsync();
                }
            }
        }

        /// <summary>
        /// Runs an asynchronous <see cref="MoveToHomeMovement"/> activity execution.
        /// </summary>
        private void RunMoveToHomeAndAbortWorkflowAsync() {
            // Every path ends in AbortWorkflow: after the move terminates, immediately if the arm
            // resource is busy, or when creating the task throws a PalException.
            TerminalController controller = Controller;
            if (controller != null) {
                try {
                    WorkflowAssistant assistant = new WorkflowAssistant(controller.MachineServices.DataService, this.RobotArmModel);
                    TaskScheduler guiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                    Task<IActivityResultData> moveToHomeTask = assistant.CreateMoveToHomeTask();
                    moveToHomeTask.ContinueWith(new Continuation {
                        OnTerminate = t => {
                            // Aborts once the move ends, whatever its outcome.
                            controller.AbortWorkflow();
                        }
                    }, guiScheduler);
                    if (AcquireResource(this.RobotArmModel)) {
                        ActivityTaskScheduler appropriateExecutor = controller.GetAppropriateExecutor(this.RobotArmModel);
                        moveToHomeTask.Start(appropriateExecutor);
                    }
                    else {
                        controller.AbortWorkflow();
                    }
                }
                catch (PalException ex) {
                    logger.ErrorException(ErrorDuringTaskCreation, ex);
                    controller.AbortWorkflow();
                }
            }
        }
    }
}
