/*
 * Runs a plunger calibration screen for one robot arm. Creating the screen builds a
 * CalibrationAssistant and sets the state to AutoStartCalibration, so showing the screen runs the
 * default action, which is StartCalibrating. That method schedules the plunger calibration task.
 * On success, the task saves the values and then either starts a check-calibration task or moves
 * the workflow to the next screen, depending on the tool's plunger support and
 * WriteCalibrationFlag. Both tasks read the screen's shared CancellationToken: once it is
 * cancelled, failure messages are suppressed and termination closes the workflow.
 * HandleScreenCreated must run before StartCalibrating, otherwise calibrationAssistant is still
 * null.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
using System.Collections.Generic;
using System;
using Resources;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using NLog;
using System.Globalization;
using Telbezo.Palplus.Base.Exceptions;

    public class CalibratePlungerScreenModel : CalibrationScreenModelBase {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CalibratePlungerScreenModel).FullName);

        /// <summary>
        /// Set in HandleScreenCreated. It creates both the calibration task and the check task, and
        /// it saves the plunger values on success.
        /// </summary>
        private CalibrationAssistant calibrationAssistant;
        /// <summary>
        /// Filled once in the constructor with the calibrate action only. UserActions returns this
        /// same list.
        /// </summary>
        private readonly List<IUserAction> actions = new List<IUserAction>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibratePlungerScreenModel"/> class.
        /// </summary>
        /// <param name="workflowBase">The workflow base.</param>
        public CalibratePlungerScreenModel(ApplicationWorkflowBase workflowBase)
            : base(workflowBase) {
              // Executing the action calls StartCalibrating. The second predicate always returns
              // true, and the third returns false while a utility activity is running.
              CalibratePlungerUserAction = new GenericUserAction(
               "Calibrate Plunger",
               TerminalResources.MenuItem_StartCalibrating,
               () => StartCalibrating(),
               () => true,
               () => !IsUtilityActivityRunning);
              this.actions.Add(CalibratePlungerUserAction);
          }

        #region ICalibrateDrivesScreenModel implementation

        /// <summary>
        /// Gets the status text.
        /// </summary>
        public override string StatusText {
            get { return TerminalResources.StatusText_CalibrateDrives; }
        }

        #endregion
        #region Event handling

        /// <summary>
        /// Handles the screen shown event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenShown(object sender, EventArgs e) {
              // Controller is read once into a local, so the null check and the later call use the
              // same instance.
              var controller = Controller;
            if (controller == null) {
                return;
            }

            // HandleScreenCreated sets this state and makes CalibratePlungerUserAction the default
            // action, so a freshly created screen starts calibrating when shown, without user
            // input.
            if (CalibrationState == CalibrationStates.AutoStartCalibration) {
                controller.ExecuteUserAction(DefaultUserAction);
            }
        }

    /// <summary>
    /// Handles the screen created event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenCreated(object sender, EventArgs e) {
              var controller = Controller;
            if (controller == null) {
                return;
            }

            // The base handler is reached only when a controller exists. With no controller,
            // nothing on the screen is initialised.
            base.HandleScreenCreated(sender, e);

            InfoText = TerminalResources.InfoText_CalibrateDrivesWithConsumableMounted;
            DefaultUserAction = CalibratePlungerUserAction;

            // Uses the controller's data service and the current robot arm model. Without this
            // step, StartCalibrating would dereference a null assistant.
            this.calibrationAssistant = new CalibrationAssistant(controller.MachineServices.DataService, RobotArmModel);


              // Set after the assistant exists, so the auto-start in HandleScreenShown has
              // everything it needs.
              CalibrationState = CalibrationStates.AutoStartCalibration;

        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether the screen is in edit mode.
        /// </summary>
        public bool IsInEditMode {
            // Always false: this screen offers no edit mode.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the calibration is checked after it has been saved.
        /// </summary>
        public bool WriteCalibrationFlag { get; set; }

        /// <summary>
        /// Gets or sets the tool used for the calibration when no tool is mounted.
        /// </summary>
        public IMachineObjectData CalibrationTool { get; set; }

        #region ICalibratePlungerScreenModel implementation.
        /// <summary>
        /// Gets the title description.
        /// </summary>
        public override string TitleDescription {
            get {
                return TerminalResources.TitleDescription_CalibratePlunger + RobotArmSuffix;
            }
        }

    /// <summary>
    /// Gets the user actions.
    /// </summary>
    public override IEnumerable<IUserAction> UserActions {
            get {
                // Returns the live list, not a copy.
                return this.actions;
            }
        }

        /// <summary>
        /// Gets the calibratePlungerUserAction
        /// </summary>
        public IUserAction CalibratePlungerUserAction { get; private set; }

        /// <summary>
        /// Starts the plunger calibration.
        /// </summary>
        public override void StartCalibrating() {
              var controller = Controller;
            if (controller == null) {
                return;
            }
            // Editing is switched off before the task is created. It stays off even if task
            // creation fails.
            CanBeEdited = false;
            InfoText = TerminalResources.InfoText_CalibratePlunger;
                // Returns as soon as the task is scheduled. The outcome arrives later through the
                // continuation handlers.
                CalibrateHallSensorAsync();
            // Raised after scheduling so the view re-reads the actions, whose third predicate
            // depends on running activity.
            OnActionsChanged(ScreenEventArgs.Empty);
      }

        /// <summary>
        /// Creates the plunger calibration task and attaches the refuse, fail, succeed and
        /// terminate handlers. It starts the task only if the robot arm can be acquired.
        /// </summary>
        private void CalibrateHallSensorAsync() {

              TerminalController controller = Controller;
            if (controller == null) {
                return;
            }
            // The state is set before anything that can throw, so it reads CalibrationRunning even
            // when the catch below sends the user home.
            CalibrationState = CalibrationStates.CalibrationRunning;

            try {
                // The continuations below are given this scheduler, which is taken from the
                // current synchronization context.
                var taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                // Stored in the base CalibrationTask property. The check task, by contrast, stays
                // local to its method.
                CalibrationTask = calibrationAssistant.CreateCalibratePlungerTask();
                CalibrationTask.ContinueWith(new Continuation<IActivityResultData> {
                    OnRefuse = t => {
                        // A refusal after cancellation is silent, because cancellation is handled
                        // in OnTerminate.
                        if (!CancellationToken.IsCancellationRequested) {
                            ShowErrorMessage(MessagesKeys.MessageDriveCalibrationFailed);
                        }
                    },
                    OnFail = t => {
                        if (CancellationToken.IsCancellationRequested) {
                            // ignored.
                            return;
                        }
                        // A localized runtime error from the task is shown as is. Without one, the
                        // generic drive-calibration failure message is used.
                        var localizedRuntimeError = t.GetLocalizedRuntimeError();
                        if (localizedRuntimeError == null) {
                            ShowErrorMessage(MessagesKeys.MessageDriveCalibrationFailed);
                            return;
                        }
                        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, localizedRuntimeError);
                    },
                    OnSucceed = t => {
                       if (CancellationToken.IsCancellationRequested) {
                            // ignored.
                            return;
                        }
                        try {
                        // Marked done before saving, so a PalException during the save leaves the
                        // state at CalibrationDone while still reporting MessageSaveFailed.
                        CalibrationState = CalibrationStates.CalibrationDone;
                            // we save them simply because we don't display them.
                            this.calibrationAssistant.SavePlungerValues(t.Result);
                            // A mounted tool wins. Otherwise the externally set CalibrationTool is
                            // used, which may be null.
                            var currentTool = robotArmModel.IsToolMounted ? robotArmModel.MountedTool : CalibrationTool;
                            // A null tool gives a null strategy. That case is treated like a tool
                            // that supports plunger calibration.
                            var toolPlunger = currentTool != null ? currentTool.ToModelObject<IToolPlungerStrategy>() : null;
                            //If the tool has the SupportsPlungerCalibration property set to false, then the calibration process terminates automatically
                            if (toolPlunger == null ||
                                (toolPlunger.SupportsPlungerCalibration.HasValue && toolPlunger.SupportsPlungerCalibration.Value)) {
                                    // Reached when there is no plunger strategy or
                                    // SupportsPlungerCalibration is true. For example, with no
                                    // tool and WriteCalibrationFlag true, the check task runs
                                    // next. With the flag false, the workflow moves straight on.
                                    if (WriteCalibrationFlag) {
                                        CheckCalibrationAsync();
                                    }
                                    else {
                                        DefaultUserAction = ActivateNextScreenUserAction;
                                        controller.ExecuteUserAction(DefaultUserAction);
                                    }

                            }
                            else {
                                // Reached when SupportsPlungerCalibration is false or has no
                                // value. The check is skipped and the next screen is activated.
                                DefaultUserAction = ActivateNextScreenUserAction;
                                controller.ExecuteUserAction(DefaultUserAction);
                            }
                        }
                        catch (PalException e) {
                            // Also catches PalExceptions raised while starting the check task or
                            // activating the next screen, since all of these sit inside this try
                            // block.
                            logger.Error(CultureInfo.InvariantCulture, "Save coupling values failed : " + e.Message);
                            ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                        }
                    },
                    OnTerminate = t => {
                        // With cancellation, termination closes the workflow. Otherwise it only
                        // refreshes the actions so the screen reflects the finished task.
                        if (CancellationToken.IsCancellationRequested) {
                            CleanupAndCloseWorkflowAsync(true);
                            return;
                        }
                        OnActionsChanged(ScreenEventArgs.Empty);
                    }
                }, taskScheduler);
                // The robot arm must be acquired before the task can start. If it is busy, the
                // user is told and the whole workflow is aborted.
                if (AcquireResource(RobotArmModel)) {
                    CalibrationTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    controller.AbortWorkflow();
                }

            }
            catch (PalException e) {
                // A PalException while creating or starting the task is reported as no robot arm
                // being available, and control returns to the home screen.
                logger.ErrorException("An internal error occured: ", e);
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
                controller.ActivateHomeScreen();
            }
        }

        /// <summary>
        /// Runs after a successful calibration when WriteCalibrationFlag is set. On success it
        /// advances to the next screen.
        /// </summary>
        private void CheckCalibrationAsync() {
              TerminalController controller = Controller;
            if (controller == null) {
                return;
            }

            try {
                var taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                var calibrationTask = calibrationAssistant.CreateCheckPlungerCalibrationTask();

                calibrationTask.ContinueWith(new Continuation<IActivityResultData> {
                    OnRefuse = t => {
                        if (!CancellationToken.IsCancellationRequested) {
                            ShowErrorMessage(MessagesKeys.MessageCheckCalibrationFailed);
                            // Cancels the shared token source, so later checks of
                            // CancellationToken, including the one in OnTerminate, take the
                            // cancelled path.
                            CancellationToken.Source.Cancel();
                        }
                    },
                    OnFail = t => {
                        if (!CancellationToken.IsCancellationRequested) {
                            ShowErrorMessage(MessagesKeys.MessageCheckCalibrationFailed);
                            CancellationToken.Source.Cancel();
                        }
                    },
                    OnSucceed = t => {
                        if (!CancellationToken.IsCancellationRequested) {
                            try {

                                // The check passed: the next screen becomes the default action and
                                // is executed at once.
                                DefaultUserAction = ActivateNextScreenUserAction;
                                controller.ExecuteUserAction(DefaultUserAction);
                            }
                            catch (PalException e) {
                                logger.Error(CultureInfo.InvariantCulture, "Save coupling values failed : " + e.Message);
                                ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                            }
                        }
                    },
                    OnTerminate = t => {
                        if (CancellationToken.IsCancellationRequested) {
                            // The workflow is closed only while one still exists and no utility
                            // activity is running.
                            if ((controller.CurrentWorkflow != null) && !IsUtilityActivityRunning) {
                                CleanupAndCloseWorkflowAsync(true);
                            }
                            return;
                        }
                        OnActionsChanged(ScreenEventArgs.Empty);
                    }
                }, taskScheduler);

                // Checked after the handlers are attached but before starting, so an already
                // cancelled workflow never starts the check task.
                if (CancellationToken.IsCancellationRequested) {
                    return;
                }

                // Same acquisition rule as for the calibration task: if the robot arm is busy, the
                // workflow is aborted.
                if (AcquireResource(RobotArmModel)) {
                    calibrationTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    controller.AbortWorkflow();
                }
            }
            catch (PalException e) {
                // Handled as in the calibration method: the error is logged, a no-robot-arm
                // message is shown, and the home screen is activated.
                logger.ErrorException("An internal error occured: ", e);
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
                controller.ActivateHomeScreen();
            }
        }
        #endregion
    }
}
