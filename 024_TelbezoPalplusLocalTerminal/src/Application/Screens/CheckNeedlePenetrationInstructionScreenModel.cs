/*
 * Runs the exit routes of an instruction screen that moves the needle guide. The Cancel, Back and
 * Home buttons and the Exit action each build a leave-teach-position move for the held rack, with
 * the arm servo off and linear movements enforced. They start that move on the robot arm executor
 * only after acquiring the robot arm resource. After a successful move, HomePalDriveAsync homes
 * the V axis drive when the arm is a RobotArmRtcModel, and CloseWorkflow then closes the workflow.
 * Continuations run on the synchronization context captured at call time, so every route must be
 * entered from the UI thread. The routes differ only in their guards, in how they react to
 * failure, and in the two flags passed on to CloseWorkflow.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using NLog;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Screen model for an instruction that allows moving the needle guide to the left and right. This is used
    /// for checking if the needle penetrates all the way through the cartridges.
    /// It also contains actions to exit the workflow (which moves the needle guide back to the left) or call
    /// homing (either residual or extended homing).
    /// </summary>
    public class CheckNeedlePenetrationInstructionScreenModel : InstructionScreenModelBase
    {
        #region Fields

        /// <summary>
        /// Named after the type's full name; it records each PalException caught while building,
        /// starting or homing.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(CheckNeedlePenetrationInstructionScreenModel).FullName);

        /// <summary>
        /// Set once in the constructor and never null afterwards; its reference is passed as the
        /// target of every leave-teach-position task.
        /// </summary>
        private readonly Rack rack;

        #endregion Fields
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="CheckNeedlePenetrationInstructionScreenModel"/> class.
        /// </summary>
        /// <param name="screenWorkflowBase">The screen workflow model.</param>
        /// <param name="statusText">The status text for the workflow.</param>
        /// <param name="titleDescription">The title for the screen.</param>
        /// <param name="rack">The rack for the utility.</param>
        /// <exception cref="ArgumentNullException">If screenWorkflowBase or rack are null.</exception>
        public CheckNeedlePenetrationInstructionScreenModel(ApplicationWorkflowBase screenWorkflowBase,
            string statusText, string titleDescription, Rack rack) : base(screenWorkflowBase, titleDescription, statusText)
        {
            // Checked here because every exit route dereferences the rack when it builds its move
            // task.
            if (rack == null) { throw new ArgumentNullException("rack"); }

            this.rack = rack;

            // The Exit action is always shown but can only run while the machine is idle or
            // waiting and no utility activity is running, so a second move cannot be started on
            // top of one that is running.
            ExitWorkflowUserAction = new GenericUserAction()
            {
                Name = "Exit",
                Text = TerminalResources.MenuItem_Ok,
                ActionMethod = ExecuteCloseWorkflowUserActionAsync,
                IsAvailableMethod = () => { return true; },
                IsExecutableMethod = () => { return IsMachineIdleOrWaiting() && !IsUtilityActivityRunning; }
            };
        }

        #endregion

        #region Methods

        /// <include file='../../../Documentation.xml' path='LocalTerminal/Screens/Member[@name="HandleBackButtonPressed"]/*'/>
        public override void HandleCancelEditingRequested()
        {
            // The controller is read once into a local, and the continuations capture that same
            // instance.
            TerminalController controller = Controller;
            if (controller == null) { return; }
            // Unlike Back and Home, Cancel is also ignored while a message dialog is open.
            if (IsUtilityActivityRunning || controller.IsMessageDialogActive) { return; }

            try
            {
                // FromCurrentSynchronizationContext throws InvalidOperationException when the
                // thread has no synchronization context. The continuation callbacks below
                // therefore run on the calling (UI) thread.
                TaskScheduler currentThreadExecutor = TaskScheduler.FromCurrentSynchronizationContext();
                // The task is created unstarted. The continuation is attached first and the task
                // is only started once the resource is held, so no outcome can be missed.
                Task<IActivityResultData> moveTask = WorkflowAssistant.CreateLeaveTeachPositionTask(rack.GetReference(), 0,
                    returnWithArmServoOff: true, enforceLinearMovements: true);
                ((Task)moveTask).ContinueWith(new Continuation()
                {
                    OnFail = task =>
                    {
                        // If the move fails, the workflow is aborted and no homing is attempted.
                        controller.AbortWorkflow();
                    },
                    OnSucceed = task =>
                    {
                        // Cancel ends on the home screen and passes false as the closed status.
                        HomePalDriveAsync(showHomeScreen: true, result: false);
                    }
                }, currentThreadExecutor);
                // If the arm cannot be acquired, the task is never started and its continuation
                // never fires, so the workflow is aborted here instead.
                if (AcquireResource(RobotArmModel))
                {
                    moveTask.Start(GetAppropriateExecutor(RobotArmModel));
                    // Raised after the start so that bound actions refresh their state, for
                    // example the Exit action's executability.
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
                else
                {
                    controller.AbortWorkflow();
                }
            }
            catch (PalException ex)
            {
                // Only PalException is caught; any other exception type propagates to the caller.
                logger.ErrorException("An internal error occured: ", ex);

                controller.AbortWorkflow();
            }
        }

        /// <include file='../../../Documentation.xml' path='LocalTerminal/Screens/Member[@name="HandleBackButtonPressed"]/*'/>
        public override void HandleBackButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller == null) { return; }
            // Unlike Cancel, Back does not check for an open message dialog.
            if (IsUtilityActivityRunning) { return; }

            try
            {
                TaskScheduler currentThreadExecutor = TaskScheduler.FromCurrentSynchronizationContext();
                Task<IActivityResultData> moveTask = WorkflowAssistant.CreateLeaveTeachPositionTask(rack.GetReference(), 0,
                    returnWithArmServoOff: true, enforceLinearMovements: true);
                ((Task)moveTask).ContinueWith(new Continuation()
                {
                    OnFail = task =>
                    {
                        controller.AbortWorkflow();
                    },
                    OnSucceed = task =>
                    {
                        // Back closes the workflow with a closed status of false and does not
                        // switch to the home screen.
                        HomePalDriveAsync(showHomeScreen: false, result: false);
                    }
                }, currentThreadExecutor);

                if (AcquireResource(RobotArmModel))
                {
                    moveTask.Start(GetAppropriateExecutor(RobotArmModel));
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
                else
                {
                    controller.AbortWorkflow();
                }
            }
            catch (PalException ex)
            {
                logger.ErrorException("An internal error occured: ", ex);

                controller.AbortWorkflow();
            }
        }

        /// <include file='../../../Documentation.xml' path='LocalTerminal/Screens/Member[@name="HandleHomeButtonPressed"]/*'/>
        public override void HandleHomeButtonPressed()
        {
            TerminalController controller = Controller;
            if (controller == null) { return; }
            if (IsUtilityActivityRunning) { return; }

            try
            {
                TaskScheduler currentThreadExecutor = TaskScheduler.FromCurrentSynchronizationContext();
                Task<IActivityResultData> moveTask = WorkflowAssistant.CreateLeaveTeachPositionTask(rack.GetReference(), 0,
                    returnWithArmServoOff: true, enforceLinearMovements: true);
                ((Task)moveTask).ContinueWith(new Continuation()
                {
                    OnFail = task =>
                    {
                        // On the Home route, every failure leads to the home screen rather than
                        // aborting the workflow.
                        controller.ActivateHomeScreen();
                    },
                    OnSucceed = task =>
                    {
                        // Home is the only button route that both activates the home screen and
                        // reports the workflow as closed.
                        HomePalDriveAsync(showHomeScreen: true, result: true);
                    }
                }, currentThreadExecutor);

                if (AcquireResource(RobotArmModel))
                {
                    moveTask.Start(controller.GetAppropriateExecutor(RobotArmModel));
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
                else
                {
                    // if acquiring the resource fails here, we simply close the screen model, because we don't
                    // want to execute anything touching hardware.
                    controller.ActivateHomeScreen();
                }
            }
            catch (PalException ex)
            {
                logger.ErrorException("An internal error occured: ", ex);

                controller.ActivateHomeScreen();
            }
        }

        /// <summary>
        /// Homes the needle guide drive, or if an error occurs, only closes the workflow.
        /// </summary>
        protected void ExecuteCloseWorkflowUserActionAsync()
        {
            // There is no IsUtilityActivityRunning guard here; the Exit action's
            // IsExecutableMethod already blocks it while an activity runs.
            TerminalController controller = Controller;
            if (controller == null) { return; }
            try
            {
                TaskScheduler currentThreadExecutor = TaskScheduler.FromCurrentSynchronizationContext();
                Task<IActivityResultData> moveTask = WorkflowAssistant.CreateLeaveTeachPositionTask(rack.GetReference(), 0,
                    returnWithArmServoOff: true, enforceLinearMovements: true);
                // The generic continuation is used so that the failure handler can read the
                // localized runtime error from the task.
                moveTask.ContinueWith<IActivityResultData>(new Continuation<IActivityResultData>()
                {
                    OnFail = task =>
                    {
                        string error = task.GetLocalizedRuntimeError();
                        // The dialog appears only when an error text exists; the workflow is
                        // closed whether or not it does.
                        if (error != null)
                        {
                            ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, error);
                        }
                        // On a failed move the workflow is closed with IsClosed true and a second
                        // argument of false, whereas the acquire-failure and exception paths below
                        // pass true.
                        controller.CloseWorkflow(new TaskListScreenModel.TaskStatus() { IsClosed = true }, false);
                    },
                    OnSucceed = task =>
                    {
                        // On success the drive is homed, then the workflow is closed as done,
                        // without switching to the home screen.
                        HomePalDriveAsync(showHomeScreen: false, result: true);
                    }
                }, currentThreadExecutor);

                if (AcquireResource(RobotArmModel))
                {
                    moveTask.Start(controller.GetAppropriateExecutor(RobotArmModel));
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
                else
                {
                    // if acquiring the resource fails here, we simply close the screen model, because we don't
                    // want to execute anything touching hardware.
                    controller.CloseWorkflow(new TaskListScreenModel.TaskStatus() { IsClosed = true }, true);
                }
            }
            catch (PalException ex)
            {
                logger.ErrorException("An internal error occured: ", ex);

                controller.CloseWorkflow(new TaskListScreenModel.TaskStatus() { IsClosed = true }, true);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void HomePalDriveAsync(bool showHomeScreen, bool result)
        {
            TerminalController controller = Controller;
            if (controller == null) { return; }
            // Only a RobotArmRtcModel arm gets the drive homed; any other arm goes straight to
            // closing.
            if (RobotArmModel is RobotArmRtcModel)
            {
                try
                {
                    // run the drive back to home utility
                    IMachineObjectData drive = RobotArmModel.GetAxis(RobotAxis.V);
                    TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                    Task<IActivityResultData> driveTask = WorkflowAssistant.CreateHomeDriveUtilityTask(drive.GetReference());
                    // Closing is attached to OnTerminate rather than to OnSucceed or OnFail, so it
                    // happens whatever the homing outcome.
                    driveTask.ContinueWith<IActivityResultData>(new Continuation<IActivityResultData>()
                    {
                        OnTerminate = task =>
                        {
                            CloseWorkflow(showHomeScreen, result);
                        }
                    }, taskScheduler);

                    // The arm is acquired again here because the homing task is a separate
                    // activity from the earlier move.
                    if (AcquireResource(RobotArmModel))
                    {
                        driveTask.Start(GetAppropriateExecutor(RobotArmModel));
                        // we don't listen for return status because we close the workflow in any case
                    }
                    else
                    {
                        // On this busy path only the info dialog and the home screen are shown;
                        // CloseWorkflow is not called.
                        ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                            ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                        controller.ActivateHomeScreen();
                    }
                }
                catch (PalException ex)
                {
                    // A PalException here is logged and nothing else happens, so the workflow
                    // stays open.
                    logger.ErrorException("Could not home needle guide drive.", ex);
                }
            }
            else
            {
                // we could send an error message to the UI here, but for now we only continue with closing the workflow
                CloseWorkflow(showHomeScreen, result);
            }
        }

        /// <summary>
        /// The result flag becomes the task status's IsClosed value; showHomeScreen decides whether
        /// the home screen follows.
        /// </summary>
        private void CloseWorkflow(bool showHomeScreen, bool result)
        {
            TerminalController controller = Controller;
            if (controller == null) { return; }

            // The workflow is closed before the home screen is activated, and a null controller
            // skips both steps.
            controller.CloseWorkflow(new TaskListScreenModel.TaskStatus() { IsClosed = result }, false);
            if (showHomeScreen)
            {
                controller.ActivateHomeScreen();
            }
        }

        #endregion Methods
    }
}
