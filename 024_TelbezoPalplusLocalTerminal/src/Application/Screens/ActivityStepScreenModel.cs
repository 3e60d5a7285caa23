/*
 * A workflow page whose Next action builds a task and starts it. The task comes from the function
 * given to the constructor or, failing that, from the overridable CreateTask. Continuations are
 * attached before the start: success activates the next screen, failure shows an error dialog, and
 * termination refreshes the actions. A PalException while building or starting the task is logged
 * and shown, and the page stays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Task = Telbezo.Palplus.PalPlusApi.Task.Task;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A workflow page that runs the task of its activities when the user goes on: the next page follows when they
    /// succeed; a failure is shown and the page stays.
    /// </summary>
    public class ActivityStepScreenModel : InstructionScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ActivityStepScreenModel).FullName);

        /// <summary>
        /// May be null; CreateTask is then used instead.
        /// </summary>
        private readonly Func<Task> createTask;

        public ActivityStepScreenModel(ApplicationWorkflowBase workflow, string titleDescription, string statusText, string infoText, Func<Task> createTask)
            : base(workflow, titleDescription, statusText, infoText)
        {
            this.createTask = createTask;
            // Replaces the base's next-screen action, so pressing Next runs the activities rather
            // than navigating directly. Its last condition holds only while the machine is idle or
            // waiting and no utility activity runs.
            activateNextScreenUserAction = new GenericUserAction("Next", TerminalResources.MenuItem_StartCalibrating, RunActivitiesAsync, () => true,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);
        }

        /// <summary>
        /// Creates the task when no function was given.
        /// </summary>
        protected virtual Task CreateTask()
        {
            // Subclasses that pass no function must override this. The exception is not a
            // PalException, so RunActivitiesAsync does not catch it and it reaches the caller.
            throw new InvalidOperationException("No task to run.");
        }

        private void RunActivitiesAsync()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                var task = createTask != null ? createTask() : CreateTask();
                // Continuations are registered before the start so none can be missed. They run
                // through a scheduler taken from the calling thread's current synchronization
                // context.
                task.ContinueWith(new Continuation
                {
                    OnSucceed = t => controller.ActivateNextScreen(),
                    OnFail = t =>
                    {
                        // Failures other than PalException are shown with a general
                        // activity-execution message.
                        var exception = t.Exception as PalException;
                        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                            exception != null ? exception.GetLocalizedMessage() : ModelTranslations.FormatMessage(MessagesKeys.ActivityExecution_General));
                    },
                    OnTerminate = t => OnActionsChanged(ScreenEventArgs.Empty)
                }, TaskScheduler.FromCurrentSynchronizationContext());
                // The executor is picked for the robot arm model by GetAppropriateExecutor.
                task.Start(GetAppropriateExecutor(RobotArmModel));
                // Refreshes the actions at once so their state reflects the task that is now
                // running.
                OnActionsChanged(ScreenEventArgs.Empty);
            }
            catch (PalException e)
            {
                // Only PalException is handled here; any other exception propagates.
                logger.Error(e, "Running the activities failed.");
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, e.GetLocalizedMessage());
            }
        }
    }
}
