/*
 * Runs a robot-arm instruction screen whose single "Next" action parks the tool and then moves to
 * the next screen, optionally homing the arm in between. The constructor and the OmitMoveToHome
 * setter both build that action, and HandleScreenCreated publishes it as the default. Each path
 * creates unstarted tasks through a WorkflowAssistant and attaches continuations on a scheduler
 * taken from the caller's synchronization context. Only after that does it acquire the robot arm
 * and start the first task. A failed acquisition, or a PalException while building, aborts the
 * workflow.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;
using TaskScheduler = Telbezo.Palplus.PalPlusApi.Task.TaskScheduler;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class ParkToolScreenModel : InstructionScreenModelBase
    {
        public ParkToolScreenModel(ApplicationWorkflowBase applicationWorkflowBase, string title, string statusText, string infoText) : 
            base(applicationWorkflowBase, title, statusText, infoText)
        {
            // Default path parks then homes. The action stays executable only while
            // IsUtilityActivityRunning is false, so pressing Next again during a running activity
            // has no effect.
            activateNextScreenUserAction = new GenericUserAction("Next", TerminalResources.MenuItem_NextStep,
                () => ParkToolMoveToHomeAndShowNextScreenAsync(), () => true,
                () => !IsUtilityActivityRunning);
        } 
            /// <summary>
        /// Determines whether homing should be omitted before parking the tool
        /// </summary>
        public bool OmitMoveToHome
        {
            // Write-only. Both true and false rebuild the action and republish it as
            // DefaultUserAction, so a change made after the screen exists takes effect at once.
            set
            {
                if (value)
                {
                    activateNextScreenUserAction = new GenericUserAction("Next", TerminalResources.MenuItem_NextStep,
                        () => ParkToolAndShowNextScreenAsync(), () => true,
                        () => !IsUtilityActivityRunning);
                }
                else
                {
                    activateNextScreenUserAction = new GenericUserAction("Next", TerminalResources.MenuItem_NextStep,
                        () => ParkToolMoveToHomeAndShowNextScreenAsync(), () => true,
                        () => !IsUtilityActivityRunning);
                }
                DefaultUserAction = activateNextScreenUserAction;
            }
        }

        /// <summary>
        /// Gets title
        /// </summary>
        public override string TitleDescription
        {
            get
            {
                // RobotArmSuffix is appended to every title this screen reports.
                return base.TitleDescription + RobotArmSuffix;
            }
        }

        #region Implement IScreenModel

        /// <summary>
        /// Is called when screen is created
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs args)
        {
            base.HandleScreenCreated(sender, args);
            // Assigned after the base handler so the "Next" action current at creation becomes the
            // default.
            DefaultUserAction = activateNextScreenUserAction;
        }

        private void ParkToolAndShowNextScreenAsync()
        {
            // If the controller is not a TerminalController, pressing Next does nothing and the
            // screen stays.
            TerminalController controller = Controller as TerminalController;
            if (null != controller)
            {
                try
                {
                    WorkflowAssistant utilityAssistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
                    // Captured on the thread that invoked the action, so the continuations below,
                    // which activate screens and show messages, run on that context.
                    TaskScheduler guiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                    // The task is created unstarted, so the continuation can be attached before it
                    // can finish.
                    Task<IActivityResultData> parkToolTask = utilityAssistant.CreateParkToolTask();

                    // if parking the tool succeeds, ...
                    parkToolTask.ContinueWith(new Continuation
                                                  {
                                                      OnTerminate = task => controller.ActivateNextScreen(),
                                                      OnFail = delegate {
                                                          // A cancelled park ends silently; any other failure
                                                          // shows the error and leaves the screen in place
                                                          // without advancing.
                                                          if (!CancellationToken.IsCancellationRequested)
                                                          {
                                                              ShowErrorMessage(MessagesKeys.MessageParkToolFailed);
                                                          }
                                                      }
                                                  }
                                              , guiTaskScheduler);

                    // The task never starts without the robot arm; instead the whole workflow is
                    // aborted.
                    if (AcquireResource(RobotArmModel))
                    {
                        parkToolTask.Start(GetAppropriateExecutor(RobotArmModel));
                    }
                    else
                    {
                        controller.AbortWorkflow();
                    }
                }
                catch (PalException palException)
                {
                    // handle internal errors
                    logger.ErrorException("An internal error occured: ", palException);
                    // Internal errors raised while creating or starting the tasks are logged and
                    // end the workflow rather than leaving the screen half-started.
                    controller.AbortWorkflow();
                }
            }
        }

        /// <summary>
        /// Chains park, then home, then the next screen. Homing starts only from the park task's
        /// OnTerminate continuation, so a failed park never homes.
        /// </summary>
        private void ParkToolMoveToHomeAndShowNextScreenAsync()
        {
            TerminalController controller = Controller as TerminalController;
            if (null != controller)
            {
                try
                {
                    WorkflowAssistant utilityAssistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
                    TaskScheduler guiTaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                    Task<IActivityResultData> parkToolTask = utilityAssistant.CreateParkToolTask();
                    // Both tasks are created up front, but the homing continuation has no OnFail,
                    // so a failed homing shows no message and does not advance.
                    Task<IActivityResultData> moveToHomeTask = utilityAssistant.CreateMoveToHomeTask();

                    // if homing succeeds, ...
                    moveToHomeTask.ContinueWith(new Continuation
                    {
                        OnTerminate = task => controller.ActivateNextScreen()
                    }
                    , guiTaskScheduler);

                    // if parking the tool succeeds start homing ...
                    parkToolTask.ContinueWith(new Continuation
                    {
                        OnTerminate = task => moveToHomeTask.Start(GetAppropriateExecutor(RobotArmModel)),
                        OnFail = delegate
                                     {
                                         // Same rule as the park-only path: a cancellation
                                         // suppresses the error message.
                                         if (!CancellationToken.IsCancellationRequested)
                                         {
                                             ShowErrorMessage(MessagesKeys.MessageParkToolFailed);
                                         }
                                     }
                    }
                    , guiTaskScheduler);

                    // Only the park task is started here; the chain continues from its
                    // continuation.
                    if (AcquireResource(RobotArmModel))
                    {
                        // ... and start invoking utility activities
                        parkToolTask.Start(GetAppropriateExecutor(RobotArmModel));
                    }
                    else
                    {
                        controller.AbortWorkflow();
                    }
                }
                catch (PalException palException)
                {
                    // handle internal errors
                    logger.ErrorException("An internal error occured: ", palException);
                    // Same handling as the park-only path: log and abort.
                    controller.AbortWorkflow();
                }
            }
        }
        #endregion

        private static readonly Logger logger = LogManager.GetLogger(typeof(ParkToolScreenModel).FullName);
        /// <summary>
        /// Holds the one "Next" action that the constructor, OmitMoveToHome and HandleScreenCreated
        /// share.
        /// </summary>
        private IUserAction activateNextScreenUserAction;
    }
}
