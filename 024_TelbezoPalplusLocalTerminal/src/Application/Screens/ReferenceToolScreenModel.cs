/*
 * Drives the screen for teaching the reference point of the tool mounted on one head of a robot
 * arm. When the screen is created, it caches the tool's stored compensation vector and reference
 * point id for that arm side, and it takes the arm's teaching reference as both the current and
 * the restore teach point. The point is taught either by moving the arm in teaching mode
 * (StartTeachingByRobotArm, then the Save action, then StopTeachingByRobotArm) or by fine editing
 * (StartEditingPosition, then EndEditingPosition). Both paths clear the tool compensation while
 * teaching. On cancel or rejection they write the cached values back, and on a successful save
 * they zero the cache. A left-arm point is checked on X, Y and Z and stored as the arm's teaching
 * reference; a right-arm point is checked on Y and Z, and a right-arm task updates the reference
 * when the screen is left in the Finished state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Extensions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A sub screen of teaching workflow which allows to teach the reference point of tools.
    /// </summary>
    public class ReferenceToolScreenModel : ToolTeachScreenModelBase
    {
        /// <summary>
        /// Rebuilt from CreateUserActions each time the screen is created and handed out unchanged
        /// by UserActions.
        /// </summary>
        private readonly List<IUserAction> _userActions = new List<IUserAction>();
        private Image _teachingImage;
        /// <summary>
        /// Compensation read from the tool at screen creation; RestoreToolCompensation writes it
        /// back, and a successful save resets it to a zero vector in metres, so a later restore
        /// writes zero.
        /// </summary>
        private Vector _toolCompensationVector;
        /// <summary>
        /// Paired with _toolCompensationVector on restore; it keeps its previous value (initially
        /// 0) when the tool has no stored id, and a left-head save sets it to the arm's
        /// ReferencePointId.
        /// </summary>
        private int _referencePointId;
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        public ReferenceToolScreenModel(TeachingWorkflowBase workflowBase) : base(workflowBase)
        {
            // Runs SaveReferencePoint; the last delegate holds it to an idle or waiting machine in
            // the InRobotArmTeaching state, which exists only between StartTeachingByRobotArm and
            // a successful stop, and the other condition is constantly true.
            SaveTeachPointUserAction = new GenericUserAction(
                "Save",
                TerminalResources.MenuItem_StopAndSaveTeaching,
                () => SaveReferencePoint(),
                () => true,
               () => IsMachineIdleOrWaiting() && TeachState == TeachingState.InRobotArmTeaching);
        }

        /// <summary>
        /// Get the mountet tool.
        /// </summary>
        /// <exception cref="PalInvalidResourceException">If there is no tool mounted.</exception>
        private IMachineObjectData Tool
        {
            // Re-evaluated on every access, so every caller fails with this exception rather than
            // getting null when no arm model is assigned or no tool is mounted.
            get
            {
                if (robotArmModel != null && robotArmModel.IsToolMounted)
                {
                    return robotArmModel.MountedTool;
                }

                throw new PalInvalidResourceException(
                    robotArmModel == null
                        ? "RobotArmModel not assigned!"
                        : "RobotArmModel no tool mounted!");
            }
        }

        /// <summary>
        /// Skipping this screen is never offered.
        /// </summary>
        protected override bool CanSkip
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the status text if the current screen. This is shown during shutdown.
        /// </summary>
        /// <value>The status text.</value>
        public override string StatusText
        {
            get { return TerminalResources.StatusText_ReferenceTool; }
        }

        /// <summary>
        /// Only a fresh teaching start locks editing and checks the tool position; showing the
        /// screen in any other state leaves both untouched.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            if (TeachState == TeachingState.StartTeaching)
            {
                CanBeEdited = false;
                CheckToolPosition();
            }
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Editing is re-enabled on every activation, before the base handling runs.
            CanBeEdited = true;
            base.HandleScreenActivated(sender, e);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            // Fire update for right arm
            if (robotArmModel.IsRightArm && teachState == TeachingState.Finished)
            {
                // Runs synchronously, blocking until the right-arm reference task finishes; the
                // state is reset below whatever the task's outcome.
                UpdateRightArmReferencePosition(Controller);
            }

            base.HandleScreenDeactivated(sender, e);
            // Reset the current state to allow teaching again
            teachState = TeachingState.StartTeaching;
        }
        
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Without a controller, none of the screen's actions, texts or cached compensation are
            // set up.
            if (Controller != null)
            {
                base.HandleScreenCreated(sender, e);
                StartTeachingUserAction.Text = TerminalResources.MenuItem_Calibrate;
                _userActions.Clear();
                _userActions.AddRange(CreateUserActions());

                // Dual-head robots get a side-specific hint for the common reference point;
                // single-head robots get one generic hint.
                if (Controller.RobotResources.IsDualHeadRobot)
                {
                    InfoText = robotArmModel.IsLeftArm
                                   ? TerminalResources.InfoText_SetCommonRefPointDualHeadLeft
                                   : TerminalResources.InfoText_SetCommonRefPointDualHeadRight;
                }
                else
                {
                    InfoText = TerminalResources.InfoText_SetRefPointSingleHead;
                }

                SetTeachingImage();

                // The parameter names depend on the arm side, so each head reads its own stored
                // compensation and reference point id from the same tool.
                string toolCompensation;
                string referencePointId;
                if (RobotArmModel.IsLeftArm)
                {
                    toolCompensation = ToolCompensationLeftHead;
                    referencePointId = ReferencePointIdLeftHead;
                }
                else
                {
                    toolCompensation = ToolCompensationRightHead;
                    referencePointId = ReferencePointIdRightHead;
                }

                // Zero in metres by default, so a tool without the calibration capability or
                // without a stored compensation is later restored to zero.
                _toolCompensationVector = new Vector(0, 0, 0, "m");
                if (Tool.MachineObjectDescription.HasCapability("ICalibratable"))
                {
                    var toolComp = Tool.GetParameter<Vector>(toolCompensation);
                    if (toolComp != null)
                    {
                        _toolCompensationVector = toolComp.Value;
                    }

                    // A missing id parameter leaves _referencePointId as it was.
                    var refId = Tool.GetParameter<int>(referencePointId);
                    if (refId != null)
                    {
                        _referencePointId = refId.Value;
                    }
                }

                // Both points start at the stored reference, so cancelling before any change
                // returns to exactly this point.
                RestoreTeachPoint = TeachPoint = RobotArmModel.TeachingReference;
            }
        }

        /// <summary>
        /// Scetches possible setups and sets the teaching image.
        /// </summary>
        public void SetTeachingImage()
        {
            // The image is set only when every arm model is an RTC model, the robot is
            // single-headed and at least one parking station exists; it is looked up by the first
            // station's runtime type name, and otherwise the image is left unchanged.
            var controller = Controller;
            if (controller != null)
            {
                if (controller.RobotArmModels.All(model => model is RobotArmRtcModel))
                {
                    if (!controller.RobotResources.IsDualHeadRobot && ParkstationModel.GetAllParkStations().Any())
                    {
                        var parkingStation = ParkstationModel.GetAllParkStations().FirstOrDefault();
                        if (parkingStation != null)
                        {
                            // Sketch parking station
                            TeachingImage = controller.ImageLocator.GetImageByName(parkingStation.GetType().Name);
                        }
                    }
                }
            }
        }
        
        public IUserAction SaveTeachPointUserAction { get; private set; }
        
        public override string TitleDescription
        {
            get
            {
                // Formatted with the current culture from the mounted tool's name, followed by the
                // arm suffix; it throws through Tool when no tool is mounted.
                return String.Format(_culture, TerminalResources.TitleDescription_ReferenceTool,
                    Tool.Name) + RobotArmSuffix;
            }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                return _userActions;
            }
        }

        public override Image TeachingImage
        {
            get
            {
                return _teachingImage;
            }

            // Notifies only when a different image is assigned, so setting the same image again
            // raises no change.
            set 
            {
                if (_teachingImage != value)
                {
                    _teachingImage = value;
                    OnPropertyChanged(TeachingImageChanged);
                }
            }
        }

        /// <summary>
        /// Activates the teaching mode of the robot arm.
        /// </summary>
        public override void StartTeachingByRobotArm()
        {
            // Without a controller nothing happens and the teach state is unchanged.
            if (Controller != null)
            {
                CanBeEdited = false;
                DefaultUserAction = SaveTeachPointUserAction;

                // The compensation is cleared before teaching mode is requested; the cached vector
                // and id stay untouched so they can be written back on refusal or cancel.
                ClearToolCompensation();

                // If the robot refuses teaching mode, the compensation cleared above is restored
                // and the whole workflow is aborted; the teach state stays unchanged.
                if (!EnterTeachingMode(TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference()))
                {
                    ScreenHelper.ShowWarningDialog(
                        Controller.TerminalShell,
                        Controller.DefaultDialogTitle,
                        ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    RestoreToolCompensation();
                    Controller.AbortWorkflow();
                    return;
                }

                // On success the arm model is reloaded and position polling started, and the new
                // InRobotArmTeaching state enables the Save action; the actions-changed event
                // makes the UI re-evaluate it.
                RobotArmModel.Reload();
                StartPositionTimer();
                teachState = TeachingState.InRobotArmTeaching;
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the robot part of the screen model
        /// </summary>
        public override RobotPart TeachingPart
        {
            get
            {
                return RobotPart.Head;
            }
        }

        /// <summary>
        /// Saves the reference point and reads out the tool compensation.
        /// </summary>
        protected void SaveReferencePoint()
        {
            // The Save action always stops with saving enabled.
            StopTeachingByRobotArm(true);
        }

        /// <summary>
        /// Deactivates the current teach mode.
        /// </summary>
        /// <param name="save">Determines whether or not to save the current teaching point.</param>
        public override void StopTeachingByRobotArm(bool save)
        {
            if (Controller != null)
            {
                // Polling stops and teaching mode is left before the position is read, so
                // TeachPoint holds the arm's final position when validation runs.
                StopPositionTimer();
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());

                UpdateCurrentPosition();

                if (save)
                {
                    // A left-arm point is validated and stored as the teaching reference, while a
                    // right-arm point is only checked against its limits. On failure the arm
                    // re-enters teaching mode and the state stays InRobotArmTeaching, so Save
                    // remains available for another try.
                    if (robotArmModel.IsLeftArm ? !ValidateAndSaveChangedTeachPointLeftHead() : !ValidateChangedTeachPoint())
                    {
                        EnterTeachingMode(TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                        return;
                    }

                    // The accepted point becomes the restore point, and the zeroed cache makes any
                    // later restore write zero compensation.
                    RestoreTeachPoint = TeachPoint;
                    _toolCompensationVector = new Vector(0, 0, 0, "m");

                    // reset this direct after save, so can save the new tool comp in startTeaching
                    CanBeEdited = true;
                    teachState = TeachingState.Finished;

                }
                else
                {
                    // Cancel path: the cached compensation and the previous point are restored,
                    // and the state returns to StartTeaching so teaching can begin again.
                    RestoreToolCompensation();
                    TeachPoint = RestoreTeachPoint;
                    teachState = TeachingState.StartTeaching;
                }

                // After either path, the default action moves on to the next screen.
                DefaultUserAction = ActivateNextScreenUserAction;
                InfoText = TerminalResources.InfoText_CalibrateTools2;
            }
        }

        /// <summary>
        /// Enables the position edit mode.
        /// </summary>
        public override void StartEditingPosition()
        {
            if (Controller != null)
            {
                // Stays false while editing; EndEditingPosition sets it back to true.
                WaitForTermination = false;
                teachState = TeachingState.InFineTeaching;
                // Snapshot used by EndEditingPosition to detect a change and to undo it.
                RestoreTeachPoint = TeachPoint;
                
                ClearToolCompensation();
                
                // A failure to enter setup mode is only logged; the screen stays in InFineTeaching
                // with the compensation already cleared.
                try
                {
                    Controller.MachineServices.ControlService.EnterOperationSetupMode(Controller.ClientId);
                }
                catch (PalException pe)
                {
                    logger.Error(Culture, "Could not enter operation mode to edit teach point: " + pe.Message);
                }
            }
        }

        /// <summary>
        /// Ends the position edit mode.
        /// </summary>
        /// <param name="save">True to accept changed values, false otherwise.</param>
        public override void EndEditingPosition(bool save)
        {
            if (Controller != null)
            {
                WaitForTermination = true;

                if (save)
                {
                    // The head position replaces TeachPoint, and the arm is moved, only when it
                    // differs beyond the epsilon tolerance; otherwise the edited TeachPoint is
                    // kept as is.
                    var pos = GetCurrentPosition(RobotPart.Head);
                    if (!pos.EpsilonEquals(TeachPoint))
                    {
                        TeachPoint = pos;
                        MoveRobotArm();
                    }

                    // Exact equality is used here, so even a small edit triggers validation; an
                    // unchanged or rejected point is undone as on cancel, which also restores the
                    // compensation cleared in StartEditingPosition.
                    if (!TeachPoint.Equals(RestoreTeachPoint)
                        && (robotArmModel.IsLeftArm ? ValidateAndSaveChangedTeachPointLeftHead() : ValidateChangedTeachPoint()))
                    {
                        // Accepted edit: the cache is zeroed, as after a save by robot arm.
                        _toolCompensationVector = new Vector(0, 0, 0, "m");
                    }
                    else
                    {
                        RestoreToolCompensation();
                        TeachPoint = RestoreTeachPoint;
                    }
                }
                else
                {
                    RestoreToolCompensation();
                    TeachPoint = RestoreTeachPoint;
                }

                // Activity execution mode is requested on save and cancel alike; a failure is only
                // logged, and the state still becomes Finished.
                try
                {
                    Controller.MachineServices.ControlService.EnterActivityExecutionMode(Controller.ClientId);
                }
                catch (PalException pe)
                {
                    logger.Error(Culture, "Could not start activity mode after finishing edit teach point: " + pe.Message);
                }
                teachState = TeachingState.Finished;

                // Both notifications run on every path, so the view shows the final point and
                // refreshed actions even after an undo.
                OnPropertyChanged(TeachPointChanged);
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Saves the changed teach point of the robot arm.
        /// </summary>
        public bool ValidateAndSaveChangedTeachPointLeftHead()
        {
            // Returns true only when the point passes the axis limits and SetTeachingReference
            // succeeds; a calibratable tool then gets zero compensation paired with the arm's
            // reference point id. Without a controller it returns false and shows no dialog.
            var controller = Controller;
            if (controller != null)
            {
                try
                {
                    if (!ValidateChangedTeachPoint())
                    {
                        return false;
                    }

                    try
                    {
                        RobotArmModel.SetTeachingReference(TeachPoint);
                    }
                    catch (PalException pe)
                    {
                        // The exception's own localized message is shown when it carries a key and
                        // arguments, and the generic save-failed message otherwise.
                        var message = pe.IsLocalized() ?
                            ModelTranslations.FormatMessage(pe.LocalizationKey, pe.LocalizationArguments) :
                            ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed, new object[0]);

                        ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
                        return false;
                    }

                    if (Tool.MachineObjectDescription.HasCapability("ICalibratable"))
                    {
                        SetToolCompensation(Tool, new Vector(0, 0, 0, TeachPointUnit.SIUnit),
                                            RobotArmModel.ReferencePointId);
                        _referencePointId = RobotArmModel.ReferencePointId;
                    }

                    return true;
                }
                catch (PalException ex)
                {
                    // Catches PalExceptions from validation or from writing the compensation; the
                    // error is logged and shown, and false is returned.
                    logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching reference: " + ex.Message);

                    var message = ex.IsLocalized() ? 
                        ModelTranslations.FormatMessage(ex.LocalizationKey, ex.LocalizationArguments) :
                        ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed, new object[0]);

                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, message);
                }
            }

            return false;
        }

        private bool ValidateChangedTeachPoint()
        {
            // Without a controller it returns false and shows no dialog.
            TerminalController controller = Controller;
            if (controller != null)
            {
                bool result;
                // The left arm is checked on X, Y and Z, the right arm on Y and Z only. The &&
                // stops at the first axis out of its limit, and a single tolerance dialog is shown
                // either way.
                if (robotArmModel.IsLeftArm)
                {
                    result = CheckAxisLimit(TeachPoint.QuantityX, RobotAxis.X) 
                             && CheckAxisLimit(TeachPoint.QuantityY, RobotAxis.Y) 
                             && CheckAxisLimit(TeachPoint.QuantityZ, RobotAxis.Z);
                }
                else
                {
                    result = CheckAxisLimit(TeachPoint.QuantityY, RobotAxis.Y) &&
                             CheckAxisLimit(TeachPoint.QuantityZ, RobotAxis.Z);
                }

                if (!result)
                {
                    ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                        ModelTranslations.FormatMessage(MessagesKeys.MessageReferencePointOutOfTolerance, new object[0]));
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the reference position by a new internal task on the right arm.
        /// </summary>
        /// <param name="controller">The controller of the workflow.</param>
        private bool UpdateRightArmReferencePosition(TerminalController controller)
        {
            // Builds the right-arm setup task, starts it on the executor chosen for this arm and
            // blocks the calling thread until it completes.
            var task = (Task)new WorkflowAssistant(controller.MachineServices.DataService, RobotArmModel).CreateRightArmSetupReferencePositionTask();
            task.Start((TaskScheduler)controller.GetAppropriateExecutor(RobotArmModel));
            task.Wait();

            // A failed task shows an error dialog and yields false; success yields true.
            if (task.Failed)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.Activity_CanNotSetRightArmReference, new object[0]));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retrieves the current robot arm position into <see cref="TeachScreenModelBase.TeachPoint" /> variable.
        /// </summary>
        protected override void UpdateCurrentPosition()
        {
            // TeachingPart is always Head, so this reads the head position.
            TeachPoint = GetCurrentPosition(TeachingPart);
        }
        
        /// <summary>
        /// Clears the tool comp while editing the reference point or calibrating the tool.
        /// </summary>
        private void ClearToolCompensation()
        {
            // A calibratable tool gets zero compensation with reference id 0. Errors are logged
            // and shown but not rethrown, so the caller carries on with teaching.
            if (Controller != null)
            {
                try
                {
                    if (Tool.MachineObjectDescription.HasCapability("ICalibratable"))
                    {
                        SetToolCompensation(Tool, new Vector(0, 0, 0, "m"), 0);
                        logger.Info("tool compensation was cleared");
                    }
                }
                catch (PalException pe)
                {
                    logger.Error(CultureInfo.InvariantCulture, "Internal Error while clearing the tool compensation: " + pe.Message);

                    var message = pe.IsLocalized() ? 
                        ModelTranslations.FormatMessage(pe.LocalizationKey, pe.LocalizationArguments) :
                        ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed, new object[0]);

                    ScreenHelper.ShowErrorDialog(Controller.TerminalShell, Controller.DefaultDialogTitle, message);
                }   
            }
        }
        
        /// <summary>
        /// Restores the tool comp when editing the reference point is cancelled, left unchanged or
        /// rejected, or when the robot refuses teaching mode.
        /// </summary>
        private void RestoreToolCompensation()
        {
            // Writes the cached vector and id back. After a successful save both are zero, so the
            // restore then clears the compensation instead; errors are logged and shown, not
            // rethrown.
            if (Controller != null)
            {
                try
                {
                    if (Tool.MachineObjectDescription.HasCapability("ICalibratable"))
                    {
                        SetToolCompensation(Tool, _toolCompensationVector, _referencePointId);
                        logger.Info("tool compensation was restored to {0}", _toolCompensationVector);
                    }
                }
                catch (PalException pe)
                {
                    logger.Error(CultureInfo.InvariantCulture, "Internal Error while setting the tool compensation: " + pe.Message);

                    var message = pe.IsLocalized() ? 
                        ModelTranslations.FormatMessage(pe.LocalizationKey, pe.LocalizationArguments) :
                        ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed, new object[0]);

                    ScreenHelper.ShowErrorDialog(Controller.TerminalShell, Controller.DefaultDialogTitle, message);
                }   
            }
        }

        public override void HandleBackButtonPressed()
        {
            // Captured before the base handler runs, because that handler may change teachState.
            bool isFinished = teachState == TeachingState.Finished;
            base.HandleBackButtonPressed();

            // Finished state should be kept on left arm to display the new reference point.
            if (robotArmModel.IsRightArm & isFinished)
            {
                teachState = TeachingState.StartTeaching;
            }
        }
    }
}
