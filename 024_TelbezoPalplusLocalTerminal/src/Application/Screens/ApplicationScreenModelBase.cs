using System;
using System.Diagnostics.CodeAnalysis;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.UserActions;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Activities;
using NLog;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Default implementation of the <see cref="IScreenModel"/> interface.
    /// </summary>
    public abstract class ApplicationScreenModelBase : AbstractScreenModel
    {
        /// <summary>
        /// The name of the CanBeEdited property.
        /// </summary>
        public const string CanBeEditedChanged = "CanBeEdited";

        private static readonly Logger Logger = LogManager.GetLogger(typeof(ApplicationScreenModelBase).FullName);
        private ActivityFactory activityFactory;

        /// <summary>
        /// The action for the back button.
        /// </summary>
        private IUserAction backUserAction;

        /// <summary>
        /// The action for the home button.
        /// </summary>
        private IUserAction homeUserAction;

        /// <summary>
        /// The action for the cancel editing button.
        /// </summary>
        private IUserAction cancelEditingUserAction;

        /// <summary>
        /// The action for the stop button.
        /// </summary>
        private IUserAction stopUserAction;

        /// <summary>
        /// Handles the screen is shown.
        /// It is called after ActivateSubscreen
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "User specific implementations are validating this parameter.")]
        protected abstract void HandleScreenShown(object sender, EventArgs e);


        /// <summary>
        /// Handles the activated screen.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ScreenEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "User specific implementations are validating this parameter.")]
        protected abstract void HandleScreenActivated(object sender, EventArgs e);

        /// <summary>
        /// Handles the deactivated screen.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ScreenEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "User specific implementations are validating this parameter.")]
        protected abstract void HandleScreenDeactivated(object sender, EventArgs e);

        /// <summary>
        /// Handles the screen is created.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "User specific implementations are validating this parameter.")]
        protected abstract void HandleScreenCreated(object sender, EventArgs e);

        /// <summary>
        /// Gets an instance of ActivityFactory.
        /// </summary>
        /// <value></value>
        public ActivityFactory ActivityFactory
        {
            get
            {
                // The factory is created lazily on first access with a controller. Until then this
                // returns null, and once created it is kept even if the controller changes.
                if (activityFactory == null && Controller != null)
                {
                    activityFactory = new ActivityFactory(Controller.MachineServices.DataService);
                }

                return activityFactory;
            }
        }

        /// <summary>
        /// Gets the appropriate activity executor based on the robotArmModel.
        /// </summary>
        /// <param name="robotArmModel">The robot arm model.</param>
        /// <returns>
        /// The corresponding activity executor
        /// </returns>
        public virtual ActivityTaskScheduler GetAppropriateExecutor(IRobotArmModel robotArmModel)
        {
            // Calling this without a controller throws instead of returning null, so callers never
            // receive a null executor from this path.
            if (Controller == null)
            {
                throw new PalIllegalStateException(
                    String.Format(CultureInfo.InvariantCulture, "Class '{0}': No Controller assigned!", GetType().Name));
            }

            return Controller.GetAppropriateExecutor(robotArmModel);
        }

        /// <summary>
        /// Gets a value indicating whether the controller is already executing utility activities.<p/>
        /// Utility activities are EnableTeaching and DisableTeaching.
        /// </summary>
        public bool IsUtilityActivityRunning
        {
            get
            {
                TerminalController controller = Controller;
                return controller != null && controller.IsRunningActivities;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the controller is already executing blocking activities.
        /// </summary>
        private bool IsRunningBlockingActivities
        {
            get
            {
                // This is constant false, so CanExitScreen is always true and the back and home
                // buttons are never blocked by it.
                return false;
            }
        }

        /// <summary>
        /// Resets the GUI and removes CancellationToken's for each task in order to be able to use them again. Usually called
        /// when all tasks were canceled before and the application should go back one
        /// screen and therefore make it possible to run another task by using their controller.
        /// </summary>
        public virtual void AbortTasks()
        {
        }


        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification = "Not used yet.")]
        public TerminalController Controller
        {
            get
            {
                // This is null when the base controller is not a TerminalController, so every
                // caller below treats a null controller as "do nothing".
                return base.Controller as TerminalController;
            }

            set
            {
                base.Controller = value;
            }
        }

        /// <summary>
        /// This method is called in the setter of the <see cref="AbstractScreenModel.Controller"/> for binding the controller. Therefore
        /// it should not call the setter directly because this would produce an infinite loop.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "reviewed")]
        protected override void BindController(ControllerBase oldController, ControllerBase newController)
        {
            // Rebinding the same controller would attach the screen handlers a second time, so it
            // is skipped.
            if (oldController == newController)
            {
                return;
            }

            if (newController != null)
            {
                ScreenCreated += HandleScreenCreated;
                ScreenActivated += HandleScreenActivated;
                ScreenShown += HandleScreenShown;
                ScreenDeactivated += HandleScreenDeactivated;

                // The button actions are recreated only when a controller is bound. Before the
                // first binding the four action properties return null, which hides the buttons.
                backUserAction = new GenericUserAction("Back", "Back", HandleBackButtonPressed);
                homeUserAction = new GenericUserAction("Home", "Home", HandleHomeButtonPressed);
                cancelEditingUserAction = new GenericUserAction("Cancel", "Cancel", HandleCancelEditingRequested);
                stopUserAction = new GenericUserAction("Stop", "Stop", HandleStopButtonPressed);
            }

            // Only the screen event handlers are released here. The button actions are kept, so
            // after unbinding they still point to this model.
            if (oldController != null)
            {
                ScreenCreated -= HandleScreenCreated;
                ScreenActivated -= HandleScreenActivated;
                ScreenShown -= HandleScreenShown;
                ScreenDeactivated -= HandleScreenDeactivated;
            }
        }

        /// <summary>
        /// Gets the action that should be performed by when the back button was pressed.This value may be
        /// <c>null</c>. In this case no back button is visible.
        /// </summary>
        /// <value>The back action.</value>
        public override IUserAction BackUserAction
        {
            get
            {
                return backUserAction;
            }
        }

        /// <summary>
        /// Gets the action that should be performed by when the home button was pressed.This value may be
        /// <c>null</c>. In this case no home button is visible.
        /// </summary>
        /// <value>The home action.</value>
        public override IUserAction HomeUserAction
        {
            get
            {
                return homeUserAction;
            }
        }

        /// <summary>
        /// Gets the action that should be performed by when the Cancel button was pressed.This value may be
        /// <c>null</c>. In this case no Cancel button is visible.
        /// </summary>
        /// <value>The Cancel action.</value>
        public override IUserAction CancelEditingUserAction
        {
            get
            {
                return cancelEditingUserAction;
            }
        }

        /// <summary>
        /// Gets the action that should be performed by when the Stop button was pressed.
        /// This value may be <c>null</c>. In this case no Stop button is visible.
        /// </summary>
        /// <value>The Stop action.</value>
        public override IUserAction StopUserAction
        {
            get
            {
                return stopUserAction;
            }
        }

        /// <summary>
        /// Gets the machine services.
        /// </summary>
        /// <value>The machine services.</value>
        public IPalMachineServices MachineServices
        {
            get
            {
                return Controller?.MachineServices;
            }
        }

        /// <summary>
        /// Handles the 'back' button. Switches to last screen that was shown.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            if (CanExitScreen)
            {
                // Controller is not null-checked here, so pressing back on an unbound screen
                // throws a NullReferenceException.
                Controller.ActivatePreviousScreen();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can be edited.
        /// </summary>
        /// <value><c>true</c> if this instance can be edited; otherwise, <c>false</c>.</value>
        public virtual bool CanBeEdited
        {
            get
            {
                return canBeEdited;
            }

            set
            {
                // Setting the same value raises no change notification and does not refresh the
                // button actions.
                if (canBeEdited != value)
                {
                    canBeEdited = value;
                    OnPropertyChanged(CanBeEditedChanged);
                    // Actions are refreshed as well as the property, because editability affects
                    // which buttons are shown.
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// A screen starts editable until a derived class clears the flag.
        /// </summary>
        private bool canBeEdited = true;

        /// <summary>
        /// Can the procedure screen be exited or not? In case the
        /// controller is currently executing activities, screen should not be
        /// exited.
        /// </summary>
        protected bool CanExitScreen
        {
            get { return !IsRunningBlockingActivities; }
        }

        /// <summary>
        /// Handles the 'home' button. Switches to the home screen.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "reviewed")]
        public override void HandleHomeButtonPressed()
        {
            TerminalController terminalController = Controller;
            if (terminalController != null)
            {
                if (!CanExitScreen)
                {
                    return;
                }

                // now close actions for calling screen
                terminalController.TerminalShell.CloseActions();
                // Open actions are closed and pending edits cancelled before any resource is
                // released, so nothing on the old screen still uses the arms.
                HandleCancelEditingRequested();

                // The arms are released before the access mode is changed and before the
                // maintenance lock is dropped.
                terminalController.UnlockRoboterResources();

                // set machine in SharedControlAccess
                if (terminalController.MachineState.IsExclusiveAccess)
                {
                    // The machine is switched to activity execution first and then to shared
                    // access. Any failure is only logged, and the home screen is still shown.
                    try
                    {
                        // MachineServices reads Controller again rather than using the local copy.
                        MachineServices.ControlService.EnterActivityExecutionMode(terminalController.ClientId);
                        MachineServices.ControlService.SetSharedAccess(terminalController.ClientId);
                    }
                    catch (PalAccessDeniedException ex)
                    {
                        Logger.Error(CultureInfo.InvariantCulture, "Access denied: " + ex.Message);
                    }
                    catch (PalOperationFailedException ex)
                    {
                        Logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + ex.Message);
                    }
                    catch (PalInvalidOperationException ex)
                    {
                        Logger.Error(CultureInfo.InvariantCulture, "Invalid operation: " + ex.Message);
                    }
                }

                // The maintenance lock is released even if switching to shared access failed.
                terminalController.UnlockMaintenanceResource();

                terminalController.ActivateHomeScreen();
            }
        }

        /// <summary>
        /// Handle the case when both function buttons were pressed together. Switches to change user role screen.
        /// </summary>
        public override void HandleBothFunctionButtonsPressed()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                var changeUserRole = new GenericActivateScreenUserAction(controller,
                    typeof(ChangeUserRoleScreenView), typeof(ChangeUserRoleScreenModel));
                controller.ExecuteUserAction(changeUserRole);
            }
        }

        /// <summary>
        /// Handles the cancel button. Can be overridden in derived classes.
        /// </summary>
        public override void HandleCancelEditingRequested()
        {
        }

        /// <summary>
        /// Handles the stop button. Resets the modules when the machine is idle,
        /// else it displays a message box to confirm aborting running activities.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "reviewed")]
        public override void HandleStopButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                StateDescription stateDescription = controller.MachineState;

                // While remote-control commands are blocked, stop only shows an information dialog
                // and nothing is reset or aborted.
                if ((stateDescription.LockedResources & RobotResources.TerminalStop) == RobotResources.TerminalStop)
                {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_RemoteControl, ModelTranslations.FormatMessage(MessagesKeys.MessageStopDeactivated));
                    return;
                }
                // An idle machine with no utility activity gets a module reset. A machine
                // executing work gets the abort confirmation. In any other state pressing stop
                // does nothing.
                if (controller.MachineState.IsMachineIdle && !IsUtilityActivityRunning)
                {
                    // A reset needs either locked arms or a configuration whose arm entries are
                    // all null. If locking fails on a machine with arms, the reset is skipped.
                    if (LockRobotArms() || IsHeadless())
                    {
                        RunResetModulesActivityAndUnlockRobotArmsAsync();
                    }
                }
                else if (stateDescription.IsActivityExecution)
                {
                    // This object identifies the dialog, so the timer closes exactly this
                    // confirmation and no other dialog.
                    object stopPressed = new object();

                    MessageAction messageAction;
                    // The confirmation closes itself after 10 * 1000 ms = 10 seconds. It is a
                    // Forms timer, so Tick runs on the UI thread while the modal dialog is open.
                    using (var timer = new System.Windows.Forms.Timer { Interval = 10 * 1000 })
                    {
                        timer.Tick += (x, y) => controller.TerminalShell.CloseDialog(stopPressed);
                        timer.Enabled = true;
                        messageAction = ScreenHelper.ShowConfirmationDialog(stopPressed, controller.TerminalShell, TerminalResources.DialogTitle_ConfirmStop, ModelTranslations.FormatMessage(MessagesKeys.MessageConfirmAbortActivity), false);
                        // The timer is stopped as soon as the dialog returns, so a late Tick
                        // cannot close a later dialog with the same key.
                        timer.Enabled = false;
                    }
                    // Only an explicit Yes aborts. A null result or a timeout leaves the
                    // activities running.
                    if (messageAction != null && messageAction.Action == MessageAction.Yes.Action)
                    {
                        try
                        {
                            // Activities are aborted only on a local machine. For a remote machine
                            // a confirmed Yes has no effect here.
                            if (controller.MachineServices.IsLocal)
                            {
                                // The stop flag is set before aborting, so the job executor does
                                // not treat the aborted activities as an ordinary failure.
                                controller.JobExecutor.IsStopRequested = true;
                                controller.MachineServices.LocalService.AbortActivities();
                            }
                        }
                        catch (PalOperationFailedException ex)
                        {
                            Logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + ex.Message);
                        }
                        catch (PalInvalidOperationException ex)
                        {
                            Logger.Error(CultureInfo.InvariantCulture, "Invalid operation: " + ex.Message);
                        }
                    }
                }
            }
            catch (PalOperationFailedException ex)
            {
                Logger.ErrorException("Can not read state description", ex);
            }
        }

        private bool LockRobotArms()
        {
            TerminalController controller = Controller;
            // Locking is refused when there are no arm models or the first one is null. This is
            // the headless case handled by IsHeadless.
            if (controller == null || controller.RobotArmModels == null ||
                !controller.RobotArmModels.Any() || controller.RobotArmModels.ElementAt(0) == null)
            {
                return false;
            }

            return controller.LockRoboterResources(controller.RobotArmModels.ToArray());
        }

        private bool IsHeadless()
        {
            TerminalController controller = Controller;
            if (controller == null || controller.RobotArmModels == null)
            {
                return false;
            }

            // With an empty list, All returns true, so a controller with zero arm models counts as
            // headless.
            return controller.RobotArmModels.All(m => m == null);
        }

        private void RunResetModulesActivityAndUnlockRobotArmsAsync()
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                // Move arms away from modules and reset modules.
                var resetModulesTask = ActivityTaskScheduler.CreateActivityTask(ActivityFactory.Create<ResetModules>(), CancellationToken.None, TaskCreationOptions.LongRunning);

                // The scheduler is captured on the calling UI thread so the continuation callbacks
                // run there.
                var mainTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                // if there is no robot = headless robot arm model
                var taskExecutor = this.GetAppropriateExecutor(null);
                // An existing session means another task still runs on this executor. A status
                // message is emitted and nothing starts. The arms locked by the caller are not
                // released on this path.
                if (taskExecutor.ActivitySession != null)
                {
                    taskExecutor.ActivitySession.EmitStatusMessage(new StatusMessage(MessagesKeys.ResetModules_failed,
                    "Resetting modules failed. A previous task is still running!"));
                    return;
                }

                // The session must exist before the task starts, because the continuations report
                // through it and OnTerminate ends it.
                taskExecutor.StartSession("Stop Button");

                resetModulesTask.ContinueWith(new Continuation
                {
                    OnFail = task =>
                    {
                        if (taskExecutor.ActivitySession != null)
                        {
                            taskExecutor.ActivitySession.EmitStatusMessage(new StatusMessage(MessagesKeys.ResetModules_failed, "Resetting modules (due to Stop button) failed."));
                        }
                    },

                    OnSucceed = task =>
                    {
                        if (taskExecutor.ActivitySession != null)
                        {
                            taskExecutor.ActivitySession.EmitStatusMessage(new StatusMessage(MessagesKeys.ResetModules_succeeded, "Modules were reset due to Stop button"));
                        }
                    },

                    OnTerminate = task =>
                    {
                        // This runs for success and failure alike, so the session is always ended
                        // and the arms are released once the task has run.
                        EndSessionAndUnlockRobotArms();
                    }
                }, mainTaskScheduler);

                // The task is started only after its continuation is attached, so a very quick
                // completion still reaches the handlers.
                resetModulesTask.Start(taskExecutor);
            }
            catch (PalException ex)
            {
                Logger.ErrorException("An internal error occurred: ", ex);
                // If setup throws, the session is ended and the arms are released here, because
                // the continuation never runs.
                EndSessionAndUnlockRobotArms();
            }
        }

        /// <summary>
        /// All required actions after an activity was executed.
        /// </summary>
        private void EndSessionAndUnlockRobotArms()
        {
            if (Controller == null)
            {
                return;
            }

            try
            {
                // Passing null selects the executor that was used for the reset session, which is
                // also the headless one.
                GetAppropriateExecutor(null).EndSession(); //and unlock.

                // The arms are unlocked only if ending the session does not throw. Otherwise the
                // exception is logged and the arms stay locked.
                UnlockRoboterResources();
            }
            catch (PalException ex)
            {
                Logger.ErrorException("An internal error occured: ", ex);
            }
        }

        /// <summary>
        /// Unlock the robot arm resources locked for this terminal.
        /// </summary>
        public void UnlockRoboterResources()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                try
                {
                    terminalController.UnlockRoboterResources();
                }
                catch (PalAccessDeniedException ex)
                {
                    Logger.Error(CultureInfo.InvariantCulture, "Access denied: " + ex.Message);
                }
                catch (PalOperationFailedException ex)
                {
                    Logger.Error(CultureInfo.InvariantCulture, "Operation failed: " + ex.Message);
                }
                catch (PalInvalidOperationException ex)
                {
                    Logger.Error(CultureInfo.InvariantCulture, "Invalid operation: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts the maintenance mode
        /// </summary>
        /// <returns><c>true</c> if maintenance mode was entered</returns>
        public bool StartMaintenanceMode()
        {
            var terminalController = Controller;
            return terminalController != null && terminalController.StartMaintenanceMode();
        }

        /// <summary>
        /// Ends the maintenance mode
        /// </summary>
        public void EndMaintenanceMode()
        {
            var terminalController = Controller;
            terminalController?.EndMaintenanceMode();
        }

        /// <summary>
        /// Gets the client id.
        /// </summary>
        /// <returns>the client id</returns>
        public Guid ClientId
        {
            get
            {
                // This throws a NullReferenceException when no controller is bound.
                return Controller.ClientId;
            }
        }

        /// <summary>
        /// Enter the teaching mode.
        /// </summary>
        /// <param name="teachingMode">the teaching mode</param>
        /// <param name="machineObjectReference">the machine object reference</param>
        /// <returns><c>true</c> if teaching was entered</returns>
        public bool EnterTeachingMode(TeachingMode teachingMode, MachineObjectReference machineObjectReference)
        {
            // The argument is validated before the controller check, so a null reference throws
            // even on an unbound screen.
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            var terminalController = Controller;
            if (null != terminalController)
            {
                try
                {
                    // The machine must enter operation setup mode before teaching can be enabled.
                    // If enabling fails, the setup mode is not reverted.
                    terminalController.MachineServices.ControlService.EnterOperationSetupMode(terminalController.ClientId);
                    terminalController.MachineServices.ControlService.EnableTeaching(terminalController.ClientId, teachingMode,
                        machineObjectReference);
                    return true;
                }
                catch (PalException ex)
                {
                    Logger.Error(CultureInfo.InvariantCulture, "Internal error while enabling teach mode. Exception: " + ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Leaves the teaching mode.
        /// </summary>
        /// <param name="machineObjectReference">the machine object reference</param>
        /// <returns><c>true</c> if teaching was left</returns>
        public bool LeaveTeachingMode(MachineObjectReference machineObjectReference)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            var terminalController = Controller;
            if (null != terminalController)
            {
                try
                {
                    // Teaching is disabled before returning to activity execution mode, which
                    // reverses the order used when entering.
                    terminalController.MachineServices.ControlService.DisableTeaching(terminalController.ClientId, machineObjectReference);
                    terminalController.MachineServices.ControlService.EnterActivityExecutionMode(terminalController.ClientId);
                    return true;
                }
                catch (PalException ex)
                {
                    Logger.Error(CultureInfo.InvariantCulture, "Internal error while disabling teach mode. Exception: " + ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Acquires the resources for the specified robot arm model.
        /// </summary>
        /// <param name="robotArmModel">the robot arm model</param>
        /// <returns><c>true</c> if the resource was acquired</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public bool AcquireResource(IRobotArmModel robotArmModel)
        {
            var terminalController = Controller;
            // A null arm is passed on to the controller unchecked.
            return terminalController != null && terminalController.LockRoboterResources(new[] { robotArmModel });
        }

        /// <summary>
        /// Since the machine state might change from Waiting to IsMachineIdle, check it each time when needed.
        /// </summary>
        /// <returns></returns>
        public bool IsMachineIdleOrWaiting()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                try
                {
                    // The state is re-read on every call rather than cached, because it can change
                    // between calls.
                    return terminalController.MachineState.IsMachineIdleOrWaiting;
                }
                catch (PalOperationFailedException ex)
                {
                    Logger.ErrorException("Can not read state description", ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is machine idle.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is machine idle; otherwise, <c>false</c>.
        /// </returns>
        public bool IsMachineIdle()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                try
                {
                    return terminalController.MachineState.IsMachineIdle;
                }
                catch (PalOperationFailedException ex)
                {
                    Logger.ErrorException("Can not read state description", ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the machine can enter maintenance  change mode or not.
        /// Until not (exclusively) locked the machine, the configuration does not change.
        /// </summary>
        /// <returns><c>true</c> if the maintenance can be entered, otherwise <c>false</c>.</returns>
        public bool CanChangeConfiguration()
        {
            var terminalController = Controller;
            // Service-lock mode blocks configuration changes before the maintenance access check
            // is even made.
            return terminalController != null &&
                !terminalController.IsInServiceLockMode &&
                terminalController.CheckMaintenanceAccess();
        }

        /// <summary>
        /// Lock the resources to access the machine object of the current configuration.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the resources can be locked, otherwise <c>false</c>.
        /// </returns>
        public bool LockResourceToAccessMachineObjects()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                // Debug builds skip the maintenance lock entirely and report success.
                // StopMaintenance mirrors this so it never ends a mode that was never entered.
                if (terminalController.IsDebugVersion)
                {
                    return true;
                }
                return StartMaintenanceMode();
            }
            return false;
        }

        /// <summary>
        ///  Unlock the resources to access the machine object of the current configuration.
        /// </summary>
        public void StopMaintenance()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                if (terminalController.IsDebugVersion)
                {
                    return;
                }
                EndMaintenanceMode();
            }
        }

        /// <summary>
        /// Handles the activity completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ActivitiesFinishedEventArgs"/> instance containing the event data.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public virtual void HandleActivityCompleted(object sender, ActivitiesFinishedEventArgs args)
        {
            // Editing is re-enabled whatever the outcome of the finished activities.
            CanBeEdited = true;
        }

        public override CancellationToken CancellationToken
        {
            // This screen never supplies a real token, so the work it starts cannot be cancelled
            // through it.
            get { return CancellationToken.None; }
        }
    }
}
