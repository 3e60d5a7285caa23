namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
using System;
using System.Collections.Generic;
using System.Linq;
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
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Exceptions;

    /// <summary>
    /// Screen to check a check tools calibration by teaching the robot to the calibration toolsample position.
    /// </summary>
    public class CheckToolCalibrationScreenModel : CheckTeachingScreenModelBase {
        /// <summary>
        /// Tool parameter names holding the compensation vector: one for the left arm, one for any
        /// other arm.
        /// </summary>
        private const string ToolCompensationLeftHead = "CalibrationLeftHead";
        private const string ToolCompensationRightHead = "CalibrationRightHead";

        private static readonly Logger logger = LogManager.GetLogger(typeof(CheckToolCalibrationScreenModel).FullName);

        private WorkflowAssistant workflowAssistant;

        private List<IUserAction> userActions = new List<IUserAction>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckToolCalibrationScreenModel"/> class.
        /// </summary>
        /// <param name="workflowBase">The workflow base.</param>
        public CheckToolCalibrationScreenModel(ApplicationWorkflowBase workflowBase)
            : base(workflowBase) {
        }

        #region CheckToolCalibrationScreen implementation

        /// <summary>
        /// Gets the status text.
        /// </summary>
        public override string StatusText {
            get { return string.Format(TerminalResources.StatusText_CheckToolCalibration); }
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Handles the screen shown event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenShown(object sender, EventArgs e) {
        }

        /// <summary>
        /// Handles the screen activated event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenActivated(object sender, EventArgs e) {
            // Runs on every activation. It resets the default action to the teach-point check and
            // raises the notifications so the view rereads title, teach point, info text and
            // actions.
            DefaultUserAction = CheckTeachPointUserAction;
            this.OnPropertyChanged(TitleChanged);
            this.OnPropertyChanged(TeachPointChanged);
            this.OnPropertyChanged(InfoTextChanged);
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Handles the screen deactivated event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e) {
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
            // Clearing first keeps the action list from growing if the screen is created again.
            userActions.Clear();
            userActions.AddRange(this.CreateUserActions());
            SetTeachingImage();

            this.TeachPoint = this.TeachingReference;

            string toolCompensationValue;
            // Any arm that is not the left arm, including an arm that is neither left nor right,
            // uses the right-head parameter.
            if (RobotArmModel.IsLeftArm) {
                toolCompensationValue = ToolCompensationLeftHead;
            }
            else {
                toolCompensationValue = ToolCompensationRightHead;
            }
            // get parameter of type tool calibration
            IParameter toolConfig = MachineObject.GetParameter(toolCompensationValue);
            // If the tool lacks the parameter, the uncompensated reference is kept. The value must
            // be a Vector for the cast to succeed. Example: (0.100, 0.050, 0.020) minus (0.001,
            // -0.002, 0.0005) gives (0.099, 0.052, 0.0195).
            if (toolConfig != null) {
                // create a vector to be able to substract the vector with the tool calibration values
                Vector toolCompensation = (Vector)toolConfig.Value;
                // substract the config value from the calibration value
                this.TeachPoint = this.TeachPoint - toolCompensation;
            }

            // The token is linked to the controller's token, so a workflow-wide cancel also
            // reaches this screen's check.
            this.CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;

            // CheckPositionAsync reads this through WorkflowAssistant, so it must exist before the
            // check action runs.
            this.workflowAssistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
        }
        #endregion

        #region ICheckFlatSupportScreenModel implementation

        /// <summary>
        /// Gets the user actions.
        /// </summary>
      public override IEnumerable<IUserAction> UserActions
        {
            get { return this.userActions; }
        }

        /// <summary>
        /// Gets the title description.
        /// </summary>
         public override string TitleDescription {
             get { return String.Format(Culture, TerminalResources.TitleDescription_CheckToolCalibration, this.MachineObject.Name); }
         }

        /// <summary>
        /// Gets or sets the tools to be checked.
        /// </summary>
        public override IMachineObjectData MachineObject { get; set; }

        /// <summary>
        /// Gets the ingeritance <see cref="WorkflowAssistant"/>.
        /// </summary>
        protected override WorkflowAssistant WorkflowAssistant {
            get {
                return this.workflowAssistant;
            }
        }

        /// <summary>
        /// A right arm takes X from TeachingReference and Y and Z from TeachingReferenceRightArm.
        /// For example, (0.5, 0.2, 0.1) with (0.9, 0.3, 0.15) gives (0.5, 0.3, 0.15). Without a
        /// left or right arm, the result is the zero vector in metres.
        /// </summary>
        private Vector TeachingReference {
            get {
                if (RobotArmModel != null && RobotArmModel.IsLeftArm) {
                    return RobotArmModel.TeachingReference;
                }

                if (RobotArmModel != null && RobotArmModel.IsRightArm) {
                    return new Vector(
                        RobotArmModel.TeachingReference.X,
                        RobotArmModel.TeachingReferenceRightArm.Y,
                        RobotArmModel.TeachingReferenceRightArm.Z,
                        "m");
                }
                return new Vector(0, 0, 0, "m");
            }
        }

        /// <summary>
        /// Gets a text that should help the user solving the problem to check the teaching.
        /// </summary>
        public override string InfoText
        {
            get { return TerminalResources.InfoText_CheckToolCalibration; }
        }

        /// <summary>
        /// Gets or sets the model for the park stations.
        /// </summary>
        public ParkStationModel ParkstationModel {
            get;
            set;
        }

        /// <summary>
        /// Sets the teaching image based on the first park station.
        /// </summary>
        public override void SetTeachingImage() {
            var controller = Controller;         
            if (controller != null) {
                // ParkstationModel is dereferenced whenever every arm is a RobotArmRtcModel, so it
                // must be set before this runs.
                if (controller.RobotArmModels.All(model => model is RobotArmRtcModel) && ParkstationModel.GetAllParkStations().Any()) {

                    // take the first park station
                    var parkstation = ParkstationModel.GetAllParkStations().FirstOrDefault();
                    // set the image based on the type name of the park station
                    if (parkstation != null) {
                        // On dual-head robots the current image is left unchanged.
                        if (!controller.RobotResources.IsDualHeadRobot) {
                            this.TeachingImage = Controller.ImageLocator.GetImageByName(parkstation.GetType().Name);
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Executes the check position task behind the platform screen.
        /// </summary>
        protected override void CheckPositionAsync() {
            // Whatever the outcome, termination makes the next-screen action the default, so the
            // user can continue after seeing an error. Only cancellation closes the workflow.
            var controller = Controller;
            if (controller == null) {
                return;
            }
            try {
                var taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                // The target is the arm's ReferencePointReference.
                var calibrationTask = WorkflowAssistant.CreateCheckReferencePositionTask(RobotArmModel.ReferencePointReference);

                calibrationTask.ContinueWith(new Continuation<IActivityResultData> {
                    OnRefuse = t => {
                        if (!CancellationToken.IsCancellationRequested) {
                            ShowErrorMessage(MessagesKeys.MessageCommonCheckToolCalibrationFailure);
                        }
                    },
                    OnFail = t => {
                        if (!CancellationToken.IsCancellationRequested) {
                            string localizedRuntimeError = t.GetLocalizedRuntimeError();
                            if (localizedRuntimeError != null) {
                                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, localizedRuntimeError);
                            }
                            else {
                                ShowErrorMessage(MessagesKeys.MessageCommonCheckToolCalibrationFailure);
                            }
                        }
                    },
                    OnTerminate = t => {
                        alreadyExecuting = true;
                        if (CancellationToken.IsCancellationRequested) {
                            CleanupAndCloseWorkflowAsync(true);
                            return;
                        }
                        DefaultUserAction = ActivateNextScreenUserAction;
                        this.OnActionsChanged(ScreenEventArgs.Empty);
                    }
                }, taskScheduler);
                if (AcquireResource(RobotArmModel)) {
                    calibrationTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else {
                    // If the arm is busy, no check runs and the screen offers the next screen
                    // directly instead of aborting.
                    DefaultUserAction = ActivateNextScreenUserAction;
                }

                // This refreshes the actions right away, whether the task was started or skipped.
                this.OnActionsChanged(ScreenEventArgs.Empty);
            }
            catch (PalException e) {
                logger.ErrorException("An internal error occured: ", e);
                // A PalException while creating or starting the check aborts the whole workflow.
                controller.AbortWorkflow();
            }
        }
    }
}
