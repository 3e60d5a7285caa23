/*
 * Drives the screen that calibrates a tool mounted on a robot arm head. When the screen is
 * created, it reads the tool's stored compensation vector and reference point id for the arm's
 * side, and sets the teach point to the arm's teaching reference minus that compensation.
 * Calibration (by robot arm or fine editing) first zeroes the stored compensation. Saving then
 * derives a new compensation as teaching reference minus teach point, checks it against a 5 mm
 * tolerance and the axis limits, and writes it back; cancelling restores the cached values. The
 * Check action restores the saved compensation and runs a check-reference-position task whose
 * continuations run on the UI scheduler. The teachState field moves from StartTeaching to
 * InRobotArmTeaching or InFineTeaching, then to Finished, and is reset to StartTeaching on
 * deactivation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using System.Drawing;


namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class CalibrateToolScreenModel : ToolTeachScreenModelBase
    {
        private Image teachingImage;
        private readonly IMachineObjectData tool;
        /// <summary>
        /// Copied from the arm model when the screen is created; the Check action can only execute
        /// while it is true.
        /// </summary>
        private bool isMountedToolCalibrated;
        /// <summary>
        /// Set just before going to the previous screen, so the next activation of this screen
        /// skips its start logic once.
        /// </summary>
        private bool showPreviousPage;
        /// <summary>
        /// Reference point id written together with toolCompensationValue on restore; it is
        /// replaced by the arm's id after a successful save.
        /// </summary>
        private int referencePointId;
        /// <summary>
        /// Last saved compensation for this tool and arm side; it is a zero vector in metres when
        /// the tool has no such parameter.
        /// </summary>
        private Vector toolCompensationValue;
        /// <summary>
        /// Rebuilt on screen creation: the Check action comes first, then the actions from
        /// CreateUserActions.
        /// </summary>
        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public CalibrateToolScreenModel(TeachingWorkflowBase workflowBase, IMachineObjectData calibrationTool)
            : base(workflowBase)
        {
            // The tool is required because every compensation read and write goes through it.
            if (calibrationTool == null)
            {
                throw new ArgumentNullException("calibrationTool");
            }
            this.tool = calibrationTool;

            // Save can only execute during robot arm teaching while the machine is idle or
            // waiting; it stops teaching and keeps the result.
            this.SaveTeachPointUserAction = new GenericUserAction
            {
                Name = "Save",
                Text = TerminalResources.MenuItem_StopAndSaveTeaching,
                ActionMethod = () => StopTeachingByRobotArm(true),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => IsMachineIdleOrWaiting() && this.TeachState == TeachingState.InRobotArmTeaching
            };

            // Check is blocked during fine teaching, while a utility activity runs, or while the
            // mounted tool is not calibrated.
            this.CheckTeachPosition = new GenericUserAction
            {
                Name = "Check",
                Text = TerminalResources.MenuItem_Check,
                ActionMethod = ExecuteCheckTeachPosition,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => robotArmModel != null && isMountedToolCalibrated 
                    && IsMachineIdleOrWaiting() && !IsUtilityActivityRunning && this.TeachState != TeachingState.InFineTeaching,
                Group = 1
            };
        }

        public override string StatusText
        {
            get
            {
                return TerminalResources.StatusText_CalibrateTools;
            }
        }

        /// <summary>
        /// Nothing happens when the screen is shown; setup is done on creation and activation.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For a left arm the reference is used unchanged. For a right arm X comes from
        /// TeachingReference, and Y and Z come from TeachingReferenceRightArm. With no arm model it
        /// is the zero vector in metres.
        /// </summary>
        private Vector TeachingReference
        {
            get
            {
                if (RobotArmModel != null && RobotArmModel.IsLeftArm)
                {
                    return RobotArmModel.TeachingReference;
                }

                if (RobotArmModel != null && RobotArmModel.IsRightArm)
                {
                    return new Vector(RobotArmModel.TeachingReference.X, RobotArmModel.TeachingReferenceRightArm.Y, RobotArmModel.TeachingReferenceRightArm.Z, "m");
                }

                return new Vector(0, 0, 0, "m");
            }

        }
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Returning from the previous page clears the flag and returns before the base handler
            // and CheckToolPosition run.
            if (showPreviousPage)
            {
                this.showPreviousPage = false;
                return;
            }

            // Only a fresh start locks editing and checks the tool position; other states pass
            // straight to the base handler.
            if (this.TeachState == TeachingState.StartTeaching)
            {
                CanBeEdited = false;
                CheckToolPosition();
            }
            base.HandleScreenActivated(sender, e);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            base.HandleScreenDeactivated(sender, e);
            // Resetting the state here makes the next normal activation run the start-teaching
            // branch again.
            this.teachState = TeachingState.StartTeaching;
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            base.HandleScreenCreated(sender, e);

            // Without a controller none of the setup below runs, so the teach point and cached
            // compensation stay unset.
            if (Controller != null)
            {
                StartTeachingUserAction.Text = TerminalResources.MenuItem_Calibrate;

                // Clearing first keeps actions from being duplicated if the screen is created
                // again.
                userActions.Clear();
                userActions.Add(this.CheckTeachPosition);
                userActions.AddRange(CreateUserActions());

                InfoText = TerminalResources.InfoText_CalibrateTools1;
                
                SetTeachingImage();

                string attributeKey;
                string referenceIdKey;

                // Any arm that is not the left arm reads the right-head parameters.
                if (RobotArmModel.IsLeftArm)
                {
                    attributeKey = ToolCompensationLeftHead;
                    referenceIdKey = ReferencePointIdLeftHead;
                }
                else
                {
                    attributeKey = ToolCompensationRightHead;
                    referenceIdKey = ReferencePointIdRightHead;
                }

                IParameter attParam = tool.GetParameter(attributeKey);
                this.toolCompensationValue = new Vector(0, 0, 0, "m");
                if (attParam != null)
                {
                    this.toolCompensationValue = (Vector)attParam.Value;
                }

                IParameter paramRefMid = tool.GetParameter(referenceIdKey);
                if (paramRefMid != null)
                {
                    // If the parameter is missing, referencePointId keeps its current value.
                    referencePointId = (int)paramRefMid.Value;
                }

                // The expected head position is the reference minus the stored offset, e.g.
                // reference (0.100, 0.200, 0.300) m minus compensation (0.002, 0, -0.001) m gives
                // (0.098, 0.200, 0.301) m.
                this.TeachPoint = TeachingReference - toolCompensationValue;
                this.ActualTeachPoint = TeachPoint;
                this.isMountedToolCalibrated = robotArmModel.IsMountedToolCalibrated;
            }
        }

        /// <summary>
        /// Changes the image only when every arm model is an RTC model, at least one park station
        /// exists and the robot is not dual-head. The image is looked up by the runtime type name
        /// of the first park station; otherwise the current image is kept.
        /// </summary>
        public void SetTeachingImage()
        {
            var controller = Controller;
            if (controller != null)
            {
                if (controller.RobotArmModels.All(model => model is RobotArmRtcModel))
                {
                    var toolPark = ParkstationModel.GetAllParkStations().FirstOrDefault();
                    if (null != toolPark && !controller.RobotResources.IsDualHeadRobot)
                        TeachingImage = controller.ImageLocator.GetImageByName(toolPark.GetType().Name);
                }
            }
        }

        public IUserAction SaveTeachPointUserAction
        {
            get;
            private set;
        }

        public IUserAction CheckTeachPosition
        {
            get;
            private set;
        }

        public override String TitleDescription
        {
            get
            {
                // Formatted with the culture captured at construction, then the arm suffix is
                // appended.
                return string.Format(culture, TerminalResources.TitleDescription_CalibrateTool, tool.Name) + RobotArmSuffix;
            }
        }


        public override IEnumerable<IUserAction> UserActions
        {
            get { return this.userActions; }
        }

        public override Image TeachingImage
        {
            get
            {
                return this.teachingImage;
            }
            set
            {
                // A change event is raised only when a different image instance is assigned.
                if (this.teachingImage != value)
                {
                    this.teachingImage = value;
                    this.OnPropertyChanged(TeachingImageChanged);
                }
            }
        }

        public IMachineObjectData CalibrationTool
        {
            get
            {
                return tool;
            }
        }

        public override void StartTeachingByRobotArm()
        {
            var controller = Controller;
            if (controller != null)
            {
                this.CanBeEdited = false;
                // The default action is switched to Save before teaching mode is entered, so a
                // confirm during teaching stores the point.
                DefaultUserAction = SaveTeachPointUserAction;
                // If teaching mode cannot be entered, the user is warned and the whole workflow is
                // aborted; nothing below runs.
                if (!EnterTeachingMode(TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference()))
                {
                    string infoText = ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy);
                    ScreenHelper.ShowWarningDialog(controller.TerminalShell, controller.DefaultDialogTitle, infoText);
                    
                    // Unable to start teaching. Properly release the taught data and force a screen refresh  
                    controller.AbortWorkflow();
                    return;
                }
                StartPositionTimer();
                this.teachState = TeachingState.InRobotArmTeaching;
                // Backup that a cancelled teach goes back to.
                RestoreTeachPoint = TeachPoint;

                // While teaching, the stored compensation is zero with reference id 0; a save
                // replaces it and a cancel restores the cached value.
                this.ClearToolCompensation();

                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        public override RobotPart TeachingPart
        {
            get
            {
                return RobotPart.Head;
            }
        }

        public override void StopTeachingByRobotArm(bool save)
        {
            if (Controller != null)
            {
                // The timer is stopped and teaching mode left before the position is read, so the
                // saved point is the final one.
                StopPositionTimer();
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
                UpdateCurrentPosition();
                if (save)
                {
                    // in case of an out of tolerance calibration, start again with StartTeaching(TeachingMode.Fine);
                    if (!SaveChangedTeachPoint())
                    {
                        EnterTeachingMode(TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                        StartPositionTimer();
                        return;
                    }
                    RestoreTeachPoint = TeachPoint;
                    this.CanBeEdited = true;
                }
                else
                {
                    // Cancel puts back the point from before teaching and rewrites the cached
                    // compensation.
                    TeachPoint = RestoreTeachPoint;
                    RestoreToolCompensation();
                }
                DefaultUserAction = ActivateNextScreenUserAction;
                this.teachState = TeachingState.Finished;
                InfoText = TerminalResources.InfoText_CalibrateTools2;
            }
        }


        public override void StartEditingPosition()
        {
            var controller = Controller;
            if (controller != null)
            {
                // Fine editing leaves the stored compensation zero until EndEditingPosition saves
                // or restores it.
                WaitForTermination = false;
                this.teachState = TeachingState.InFineTeaching;
                RestoreTeachPoint = TeachPoint;
                this.ClearToolCompensation();
                try
                {
                    // If setup mode cannot be entered, the error is only logged; the state and the
                    // cleared compensation remain as set above.
                    controller.MachineServices.ControlService.EnterOperationSetupMode(controller.ClientId);
                }
                catch (PalException pex)
                {
                    logger.Error(this.Culture, "Could not enter operation mode to edit teach point: " + pex.Message);
                }
            }
        }

        public override void EndEditingPosition(bool save)
        {
            var controller = Controller;
            if (controller != null)
            {
                WaitForTermination = true;
                if (save)
                {
                    // When the head has moved away from the teach point, the point follows the
                    // real head position and the arm is moved to it before the save.
                    Vector currentPosition = GetCurrentPosition(RobotPart.Head);
                    if (currentPosition.EpsilonEquals(TeachPoint) == false)
                    {
                        TeachPoint = currentPosition;
                        MoveRobotArm();
                    }
                    // A rejected or failed save brings back the previously saved compensation
                    // instead of leaving it zero.
                    if (!SaveChangedTeachPoint())
                    {
                        RestoreToolCompensation();
                    }
                }
                else
                {
                    // Cancel saves the backed-up point, which derives the compensation again from
                    // the old position through the same tolerance checks.
                    TeachPoint = RestoreTeachPoint;
                    SaveChangedTeachPoint();
                }
                try
                {
                    // Activity execution mode is requested on both save and cancel; a failure is
                    // logged and the state still becomes Finished.
                    controller.MachineServices.ControlService.EnterActivityExecutionMode(controller.ClientId);
                }
                catch (PalException pex)
                {
                    logger.Error(this.Culture, "Could not start activity mode after finishing edit teach point: " + pex.Message);
                }
                this.teachState = TeachingState.Finished;
                OnPropertyChanged(TeachPointChanged);
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes a zero compensation with reference id 0. A failure is logged and shown using the
        /// exception's localized text, or the generic save-failed message when it has none.
        /// </summary>
        private void ClearToolCompensation()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                SetToolCompensation(this.tool, new Vector(0, 0, 0, "m"), 0);
            }
            catch (PalException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Internal error while clearing the tool compensation: " + pex.Message);
                string errorMessage = pex.IsLocalized() ? ModelTranslations.FormatMessage(pex.LocalizationKey, pex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
            }
        }

        /// <summary>
        /// Writes back the cached compensation and reference id, and reports failures the same way
        /// ClearToolCompensation does.
        /// </summary>
        private void RestoreToolCompensation()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                SetToolCompensation(this.tool, this.toolCompensationValue, this.referencePointId);
                this.logger.Info("tool compensation was restored to {0}", this.toolCompensationValue);
            }
            catch (PalException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Internal Error while restoring the tool compensation: " + pex.Message);
                string errorMessage = pex.IsLocalized() ? ModelTranslations.FormatMessage(pex.LocalizationKey, pex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
            }
        }

        /// <summary>
        /// Returns true only after the new compensation has been written. It returns false when
        /// there is no controller, the compensation is out of tolerance or beyond an axis limit, or
        /// the write or computation throws.
        /// </summary>
        public bool SaveChangedTeachPoint()
        {
            var controller = Controller;
            if (controller == null)
            {
                return false;
            }

            try
            {
                // The compensation is the reference minus the taught point, rebuilt in the SI unit
                // of the teach point unit; TeachPoint = reference - compensation inverts this.
                Vector wristMountedToolCompensation = TeachingReference - new Vector(TeachPoint, TeachPointUnit.SIUnit);
                logger.Info(string.Format("new tool compensation {0}", wristMountedToolCompensation));

                // Each component is limited to 5 mm. E.g. reference (0.100, 0.200, 0.300) m with
                // point (0.097, 0.200, 0.301) m gives (0.003, 0, -0.001) m and passes; a 0.006 m
                // difference in X fails.
                Quantity toolcalibrationTolerance = new Quantity(5, "mm"); 
                if ( Math.Abs(wristMountedToolCompensation.QuantityX.ValueSI) > toolcalibrationTolerance.ValueSI || 
                    Math.Abs(wristMountedToolCompensation.QuantityY.ValueSI) > toolcalibrationTolerance.ValueSI || 
                    Math.Abs(wristMountedToolCompensation.QuantityZ.ValueSI) > toolcalibrationTolerance.ValueSI || 
                    !CheckAxisLimit(TeachPoint.QuantityX, RobotAxis.X) || 
                    !CheckAxisLimit(TeachPoint.QuantityY,RobotAxis.Y) || 
                    !CheckAxisLimit(TeachPoint.QuantityZ, RobotAxis.Z))
                {
                    logger.Info(CultureInfo.InvariantCulture, "tool compensation vector out of range {0}: ", wristMountedToolCompensation);
                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageToolCalibrationOutOfTolerance));
                    return false;
                }

                try
                {
                    // A write failure is shown here and returns false without the internal-error
                    // log of the outer handler.
                    SetToolCompensation(this.tool, wristMountedToolCompensation, RobotArmModel.ReferencePointId);
                }
                catch  (PalException pex)
                {
                    string errorMessage = pex.IsLocalized() ? ModelTranslations.FormatMessage(pex.LocalizationKey, pex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
                    return false;
                }

                // The cached values are updated only after a successful write, so a later restore
                // writes this calibration.
                this.toolCompensationValue = wristMountedToolCompensation;
                this.referencePointId = RobotArmModel.ReferencePointId;

                ActualTeachPoint = TeachPoint;
                logger.Info(string.Format("new tool compensation saved for tool {0}", tool.Name));
                return true;
            }
            catch (PalException pex)
            {
                logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching reference: " + pex.Message);
                string errorMessage = pex.IsLocalized() ? ModelTranslations.FormatMessage(pex.LocalizationKey, pex.LocalizationArguments) : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, errorMessage);
            }
            return false;
        }

        private void ExecuteCheckTeachPosition()
        {
            if (Controller == null)
            {
                return;
            }

            // Leaving robot arm teaching here does not save: CheckCalibrationAsync restores the
            // last saved compensation, so offsets taught but not saved are not used.
            if (this.TeachState == TeachingState.InRobotArmTeaching)
            {
                StopPositionTimer();

                // if leaving fail, do nothing, abort will clean up
                if (!LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference()))
                {
                    return;
                }
                this.teachState = TeachingState.Finished;
            }

            CheckCalibrationAsync();
        }


        /// <summary>
        /// Must run on the UI thread, because the continuations are scheduled on the current
        /// synchronization context.
        /// </summary>
        private void CheckCalibrationAsync()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                // The check runs with the last saved calibration instead of a zeroed one.
                RestoreToolCompensation();

                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                var assistant = new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel);
                var checkReferencePositionTask = assistant.CreateCheckReferencePositionTask(RobotArmModel.ReferencePointReference);

                // The continuation is attached before the task is started, so no outcome is
                // missed.
                checkReferencePositionTask.ContinueWith(
                    new Continuation<IActivityResultData> 
                    { 
                        OnRefuse = t => { if (!CancellationToken.IsCancellationRequested)  ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure); },
                        OnFail = t => 
                        { 
                            if (!CancellationToken.IsCancellationRequested)  
                            {
                                // A localized runtime error from the task is preferred to the
                                // generic check failure message.
                                string localizedText = t.GetLocalizedRuntimeError();
                                if (localizedText == null)
                                {
                                    ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure);
                                }
                                else
                                {
                                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, localizedText);
                                }
                            }
                        }, 

                        OnSucceed = t => 
                        {
                            if (!CancellationToken.IsCancellationRequested)  
                            {
                                this.CanBeEdited = true;
                                InfoText = TerminalResources.InfoText_CalibrateTools2;
                            }
                        },

                        OnTerminate = t =>
                        {
                            // A cancelled workflow is closed with editing locked. Otherwise the
                            // position is refreshed, the teach point is shifted by the saved
                            // compensation and the next screen becomes the default.
                            if (CancellationToken.IsCancellationRequested)
                            {
                                this.CanBeEdited = false;
                                CleanupAndCloseWorkflowAsync(true);
                            }
                            else
                            {
                                UpdateCurrentPosition();
                                // E.g. teach point (0.100, 0.200, 0.300) m minus compensation
                                // (0.002, 0, -0.001) m gives (0.098, 0.200, 0.301) m.
                                TeachPoint = TeachPoint - toolCompensationValue; 
                                DefaultUserAction = ActivateNextScreenUserAction;
                                OnActionsChanged(ScreenEventArgs.Empty);
                            }
                        }
           
                }, scheduler);

                // The task only starts if the arm can be acquired; otherwise the user is told the
                // robot is busy and sent to the home screen, and the attached continuation never
                // runs.
                if (AcquireResource(RobotArmModel))
                {
                    this.CanBeEdited = false;
                    checkReferencePositionTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else
                {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    controller.ActivateHomeScreen();
                }
            }
            catch (PalException pex)
            {
                // Any PalException while setting up the check is reported as a save failure.
                logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching reference: " + pex.Message);
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed));
            }
        }

        protected override void ExecutePreviousPage()
        {
            var controller = Controller;
            if (controller == null)
            {
                return;
            }

            // When there is no page to go back to, the workflow is cleaned up and closed instead.
            if (Workflow.CanActivatePreviousPage == false)
            {
                CleanupAndCloseWorkflowAsync(true);
            }
            else
            {
                // The flag is set before switching screens, so the next activation of this screen
                // returns early without restarting calibration.
                this.showPreviousPage = true;
                controller.ActivatePreviousScreen();
            }
        }
    }
}
