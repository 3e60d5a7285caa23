using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;
using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using System.Linq;
using System.Globalization;

using TaskScheduler = Telbezo.Palplus.PalPlusApi.Task.TaskScheduler;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Calibrates the coupling axis, saves the result and its calibration flag, then moves on to
    /// the next screen.
    /// </summary>
    public class CalibrateCouplingScreenModel : CalibrationScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(CalibrateCouplingScreenModel).FullName);

        /// <summary>
        /// Calibration assistant which should be used to determin current values and save new ones.
        /// </summary>
        private CalibrationAssistant calibrationAssistant;

        /// <summary>
        /// Actions which can be executed in this screen model.
        /// </summary>
        private readonly List<IUserAction> actions = new List<IUserAction>();

        /// <summary>
        /// The action can run only while no utility activity is running.
        /// </summary>
        public CalibrateCouplingScreenModel(ApplicationWorkflowBase workflowBase)
            : base(workflowBase)
        {
            // create the calibration action
            this.CalibrateCouplingUserAction = new GenericUserAction("Calibrate Coupling", TerminalResources.MenuItem_StartCalibrating,
                            () => this.StartCalibrating(),
                            () => true,
                            () => (this.IsUtilityActivityRunning == false));                
            this.actions.Add(this.CalibrateCouplingUserAction);
        }
        
        /// <summary>
        /// Returns the text text which is shown in the footer bar.
        /// </summary>
        public override string StatusText
        {
            get
            {
                return TerminalResources.StatusText_CalibrateDrives;
            }
        }

        /// <summary>
        /// Perform the real calibration.
        /// </summary>
        public override void StartCalibrating()
        {
            if (Controller == null) return;

            // Editing is locked before the task is created, so values cannot be changed while the
            // calibration is set up and running.
            this.CanBeEdited = false;
            this.InfoText = Resources.TerminalResources.InfoText_CalibrateCoupling;
            this.CalibrateCouplingAsync();
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Handles screen shown event, will start the current activities.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            var controller = Controller;

            if (controller == null) return;
            
            // HandleScreenCreated sets AutoStartCalibration, so the first showing starts the
            // calibration at once. After the state has moved on, showing the screen again does not
            // restart it.
            if (this.CalibrationState == CalibrationStates.AutoStartCalibration)
            {
                controller.ExecuteUserAction(DefaultUserAction);
            }
        }

        /// <summary>
        /// Called after the screen has been created. Can be used to access views
        /// that need to be initialized after the screen is created.
        /// for example to attach a view to a data template.
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller == null) return;

            // initialize the screen
            base.HandleScreenCreated(sender, e);

            // initialize the description text
            InfoText = TerminalResources.InfoText_CalibrateDrivesWithConsumableMounted;

            // Must be set before the autostart state, because HandleScreenShown executes
            // DefaultUserAction.
            DefaultUserAction = CalibrateCouplingUserAction;

            //get resources from controller
            calibrationAssistant = new CalibrationAssistant(controller.MachineServices.DataService, RobotArmModel);

            // trigger autostart
            CalibrationState = CalibrationStates.AutoStartCalibration;
        }

        /// <summary>
        /// Gets whether the screen is in edit mode. This screen is never in edit mode.
        /// </summary>
        public bool IsInEditMode { get { return false; } }

        /// <summary>
        /// Gets the title description for the home screen.
        /// </summary>
        public override string TitleDescription
        {
            get { return TerminalResources.TitleDescription_CalibrateCoupling + RobotArmSuffix; }
        }

        /// <summary>
        /// Returns a list of actions which represent the user actions available in this screen.
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            get { return this.actions; }
        }

        /// <summary>
        /// Gets the user action for starting the calibration.
        /// </summary>
        public IUserAction CalibrateCouplingUserAction { get; private set; }

        /// <summary>
        /// Calibrate coupling and save determined values. Execution is done asynchronously.
        /// </summary>
        private void CalibrateCouplingAsync()
        {
            var controller = Controller;

            if (controller == null) return;

            CalibrationState = CalibrationStates.CalibrationRunning;

            try
            {
                // Continuations are marshalled to the synchronization context current here, so
                // this must run on the UI thread.
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                var calibrationTask = this.calibrationAssistant.CreateCalibrateCouplingTask();

                // The continuation is attached before the task is started, so every outcome is
                // handled.
                calibrationTask.ContinueWith(new Continuation<IActivityResultData>
                {
                    OnSucceed = (task) =>
                    {
                        if (!CancellationToken.IsCancellationRequested)
                        {
                            try
                            {
                                // Values are saved before the flag is set. If saving throws, the
                                // flag stays untouched, an error is shown and the next screen is
                                // not activated.
                                calibrationAssistant.SaveCouplingValues(task.Result);
                                calibrationAssistant.SetCalibrationFlags
                                    (new List<RobotAxis> { RobotAxis.V }, true
                                    );

                                // set and execute the next screen
                                DefaultUserAction = ActivateNextScreenUserAction;

                                //in the mean time cancellation could have benn requested, so check again before exeuting the next action
                                if (!CancellationToken.IsCancellationRequested)
                                {                              
                                    controller.ExecuteUserAction(DefaultUserAction);
                                }
                            }
                            catch (PalException exc)
                            {
                                logger.Error(CultureInfo.InvariantCulture, "Save coupling values failed : " + exc.Message);
                                ShowErrorMessage(MessagesKeys.MessageSaveFailed);
                            }
                        }
                    },
                    OnRefuse = (task) =>
                    {
                        if (!CancellationToken.IsCancellationRequested)
                        {
                            ShowErrorMessage(MessagesKeys.MessageDriveCalibrationFailed);
                        }
                    },
                    OnFail = (task) =>
                    {
                        if (!CancellationToken.IsCancellationRequested)
                        {
                            // Only a failure clears the coupling flag; a refusal leaves it as it
                            // was.
                            calibrationAssistant.SetCalibrationFlags
                                (new List<RobotAxis> { RobotAxis.V }, false
                                );

                            // display the error message from the controller.
                            var message = task.GetLocalizedRuntimeError();
                            // The controller's localized error is preferred; the generic
                            // calibration message is shown only when none is available.
                            if (message != null)
                            {
                                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
                            }
                            else
                            {
                                ShowErrorMessage(MessagesKeys.MessageDriveCalibrationFailed);
                            }
                        }
                    },
                    OnTerminate = (task) =>
                    {
                        // Runs after every outcome, so even a cancelled run ends in
                        // CalibrationDone.
                        CalibrationState = CalibrationStates.CalibrationDone;

                        if (CancellationToken.IsCancellationRequested)
                        {
                            // When cancelled, the workflow is closed instead of refreshing the
                            // actions.
                            CleanupAndCloseWorkflowAsync(true);
                            return;
                        }
                        
                        // refresh the actions view
                        this.OnActionsChanged(ScreenEventArgs.Empty);
                    }
                }, scheduler);

                //try to put the TerminalState to utility
                if (AcquireResource(RobotArmModel))
                {
                    // CalibrationTask is recorded only once the task has started with the resource
                    // acquired.
                    calibrationTask.Start(GetAppropriateExecutor(RobotArmModel));
                    CalibrationTask = calibrationTask;
                }
                else
                {
                    // The robot could not be reserved: the task is not started and the workflow is
                    // aborted. CalibrationState stays at CalibrationRunning as set above.
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, 
                        controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    controller.AbortWorkflow();
                }
            }
            catch (PalException exc)
            {
                // A PalException while creating or starting the task is reported as "no robot
                // arm", and the terminal returns to the home screen.
                logger.ErrorException("An internal error occured: ", exc);
                ScreenHelper.ShowInfoDialog(controller.TerminalShell, 
                    controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageNoRobotArm));
                controller.ActivateHomeScreen();
            }
        }
    }
}
