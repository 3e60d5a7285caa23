/*
 * Guides the teaching of one tool slot's docking position (a park slot or a change slot) for the
 * left or right head of a robot arm, and stores the result in the machine data. When the screen is
 * created, the stored position is loaded into TeachPoint, ActualTeachPoint and RestoreTeachPoint.
 * When it is shown, the screen either starts a tool position check or puts the arm into axes
 * teaching mode. Saving checks that the expected tool sits in the slot and that every axis is
 * within its limit before writing the vector back; on failure the arm goes back into teaching
 * mode. The teachState field decides which user actions are enabled, and page navigation moves the
 * arm between park slots through activities.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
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
    using Telbezo.Palplus.PalPlusObjects;
    using Telbezo.Palplus.PalPlusObjects.Activities;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;
    using Telbezo.Palplus.Resources;
    using NLog;
    
    /// <summary>
    /// Screen model for one slot. The methods below move teachState between StartTeaching,
    /// InRobotArmTeaching, InFineTeaching and Finished, and the action conditions set up in the
    /// constructor read that state each time the UI re-evaluates them.
    /// </summary>
    public class ParkstationTeachScreenModel : TeachScreenModelBase, IScreenModelRunningActivity
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ParkstationTeachScreenModel).FullName);
        
        /// <summary>
        /// Torque limit passed to both the X and the Y wiggle task during auto-adjust. The same
        /// value is used for both axes.
        /// </summary>
        private static readonly Quantity TorqueLimit = new Quantity(250, "mA");
        
        /// <summary>
        /// Rebuilt each time the screen is created: the Check action comes first, followed by the
        /// actions from CreateUserActions.
        /// </summary>
        private readonly List<IUserAction> userActions = new List<IUserAction>();
        
        /// <summary>
        /// The slot being taught. Its DescriptionName decides whether it is handled as a ChangeSlot
        /// or a ParkSlot wherever its docking position is read or written.
        /// </summary>
        private readonly IMachineObjectData toolSlot;
        
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;
        
        /// <summary>
        /// Overwritten in the constructor with the slot's park or change slot index. A value of 1
        /// makes HandleScreenShown start with CheckToolPosition instead of arm teaching.
        /// </summary>
        private int toolSlotIndex = 1;
        
        private Image teachingImage;
        
        private WorkflowAssistant workflowAssistant;
        
        /// <summary>
        /// Resolves the slot index and wires the executable and available conditions of the Start,
        /// Save, Check and AutoAdjust actions. Each condition is a lambda, so it is evaluated
        /// against the current state whenever the UI asks.
        /// </summary>
        public ParkstationTeachScreenModel(TeachingWorkflowBase workflowBase, IMachineObjectData parkslot)
            : base(workflowBase)
        {
            if (parkslot == null)
            {
                throw new System.ArgumentNullException("parkslot");
            }
            
            this.toolSlot = parkslot;
            // When the object is not a ParkSlot, it is converted to a ChangeSlot and that slot's
            // index is used. For example, a ChangeSlot with ChangeSlotIndex 3 gives toolSlotIndex
            // 3, so the screen opens directly in arm teaching.
            var parkSlot = parkslot.ToModelObject<ParkSlot>();
            this.toolSlotIndex = parkSlot == null ? parkslot.ToModelObject<ChangeSlot>().ChangeSlotIndex.Value : parkSlot.ParkSlotIndex.Value;
            
            // Start is allowed only while the machine is idle or waiting and no utility activity
            // runs. It is allowed both before the first teach and after Finished, which lets the
            // user re-teach.
            StartTeachingUserAction.IsExecutableMethod = () => IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && (this.TeachState == TeachScreenModelBase.TeachingState.StartTeaching || this.TeachState == TeachScreenModelBase.TeachingState.Finished);
            
            // Save is always available, but it can only be executed during InRobotArmTeaching. Its
            // action goes through SaveTeachPoint, not straight to StopTeachingByRobotArm.
            this.SaveTeachPointUserAction = new GenericUserAction(
                "Save",
                TerminalResources.MenuItem_StopAndSaveTeaching,
                () => this.SaveTeachPoint(), 
                () => true,
                () => IsMachineIdleOrWaiting() && this.TeachState == TeachScreenModelBase.TeachingState.InRobotArmTeaching);
            
            // Check needs a taught point and is blocked during fine teaching. That also blocks it
            // while auto-adjust runs, because auto-adjust sets InFineTeaching.
            this.CheckTeachPosition = new GenericUserAction
            {
                Name = "Check",
                Text = TerminalResources.MenuItem_Check,
                ActionMethod = () => this.CheckTeachPositionAsync(),
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => this.IsTaught && IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && this.TeachState != TeachScreenModelBase.TeachingState.InFineTeaching,
                Group = 1
            };
            
            // AutoAdjust is offered only for gantry arm models; a missing controller or arm model
            // yields false. It can be executed only after teaching reached Finished.
            this.AutoAdjustTeachPosition = new GenericUserAction
            {
                Name = "AutoAdjust",
                Text = TerminalResources.MenuItem_AutoAdjust,
                ActionMethod = () => this.AutoAdjustTeachPositionXYAsync(),
                IsAvailableMethod = () => Controller?.DefaultRobotArmModel?.IsGantry ?? false,
                IsExecutableMethod = () => this.IsTaught && IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning && this.TeachState == TeachScreenModelBase.TeachingState.Finished
            };
        }
        
        public override string StatusText
        {
            get
            {
                return TerminalResources.StatusText_TeachParkstation;
            }
        }
        
        /// <summary>
        /// A point counts as taught only when its Y value in SI is above zero. A stored vector with
        /// Y equal to 0, or a negative Y, keeps Check and AutoAdjust disabled.
        /// </summary>
        protected bool IsTaught
        {
            get
            {
                return this.TeachPoint.QuantityY.ValueSI > 0;
            }
        }
        #region Conditions, as to support event-driven UI-update
        
        /// <summary>
        /// Editing is switched off before the base handler runs, so the fine-edit controls stay
        /// locked until teaching has started.
        /// </summary>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            if (this.TeachState == TeachScreenModelBase.TeachingState.StartTeaching)
            {
                this.CanBeEdited = false;
            }
            
            base.HandleScreenActivated(sender, e);
        }
        
        /// <summary>
        /// Acts only on the first showing in StartTeaching, so returning to a screen that is
        /// already in progress does not restart teaching. The base handler is not called here.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
            if (this.TeachState == TeachScreenModelBase.TeachingState.StartTeaching)
            {
                if (this.toolSlotIndex == 1)
                {
                    this.CheckToolPosition();
                }
                else
                {
                    this.StartTeachingByRobotArm();
                }
                
                // Records this slot in the workflow as the last saved or checked object, on both
                // the check path and the arm-teaching path.
                this.Workflow.LastSavedOrCheckedMachineObject = this.toolSlot;
            }
        }
        
        /// <summary>
        /// Puts the state back to StartTeaching, so the next time this screen is shown the teaching
        /// sequence starts again. The default action is cleared so a stale Save or Next is not
        /// offered.
        /// </summary>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            base.HandleScreenDeactivated(sender, e);
            this.teachState = TeachScreenModelBase.TeachingState.StartTeaching;
            this.DefaultUserAction = null;
        }
        #endregion
        
        /// <summary>
        /// Without a controller the method returns right after the base handler. In that case the
        /// action list, image, teach point and workflowAssistant are left as they were.
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            base.HandleScreenCreated(sender, e);
            
            var controller = Controller;
            if (controller == null)
            {
                return;
            }
            
            // Clearing first keeps the actions from being added twice if the screen is created
            // again.
            this.userActions.Clear();
            
            this.userActions.Add(CheckTeachPosition);
            this.userActions.AddRange(CreateUserActions());
            
            this.TeachingImage = controller.ImageLocator.GetMachineobjectImage(this.toolSlot);
            this.InfoText = string.Format(this.culture, TerminalResources.InfoText_TeachParkstation1, this.toolSlot.Name);
            
            // Picks the docking position that matches the arm side and the slot type. If the arm
            // is neither left nor right, TeachPoint keeps its earlier value.
            if (this.RobotArmModel.IsLeftArm)
            {
                this.TeachPoint = this.toolSlot.DescriptionName.Equals("ChangeSlotDescription") ? this.toolSlot.ToModelObject<ChangeSlot>().DockingPositionLeftHead.Value : this.toolSlot.ToModelObject<ParkSlot>().DockingPositionLeftHead.Value;
            }
            else if (this.RobotArmModel.IsRightArm)
            {
                this.TeachPoint = this.toolSlot.DescriptionName.Equals("ChangeSlotDescription") ? this.toolSlot.ToModelObject<ChangeSlot>().DockingPositionRightHead.Value : this.toolSlot.ToModelObject<ParkSlot>().DockingPositionRightHead.Value;
            }
            
            // All three points start from the stored value. RestoreTeachPoint is the value that a
            // discard or a cancelled fine edit falls back to.
            this.ActualTeachPoint = this.TeachPoint;
            this.RestoreTeachPoint = this.TeachPoint;
            // Check and AutoAdjust use this assistant to build their tasks, so both depend on the
            // screen having been created with a controller.
            this.workflowAssistant = new WorkflowAssistant(controller.MachineServices.DataService, this.RobotArmModel);
        }
        
        public IMachineObjectData MachineObject
        {
            get
            {
                return this.toolSlot;
            }
        }
        
        /// <summary>
        /// Set from outside the class. TitleDescription reads its name without a null check, and
        /// the tool-not-found messages use it when it is set.
        /// </summary>
        public IMachineObjectData ParkStation { get; set; }
        
        public IUserAction SaveTeachPointUserAction { get; private set; }
        
        public IUserAction CheckTeachPosition { get; private set; }
        
        public IUserAction AutoAdjustTeachPosition { get; private set; }
        
        public override string TitleDescription
        {
            get
            {
                string format = TerminalResources.TitleDescription_TeachParkstation;
                return string.Format(this.culture, format, this.toolSlot.Name, this.ParkStation.Name) + RobotArmSuffix;
            }
        }
        
        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                return this.userActions;
            }
        }
        
        public override Image TeachingImage
        {
            get
            {
                return this.teachingImage;
            }
            
            // Raises the change notification only when a different reference is assigned.
            set
            {
                if (this.teachingImage != value)
                {
                    this.teachingImage = value;
                    this.OnPropertyChanged(ParkstationTeachScreenModel.TeachingImageChanged);
                }
            }
        }
        
        /// <summary>
        /// Order matters here: editing is locked and Save becomes the default action before the arm
        /// enters axes teaching mode. If the mode cannot be entered, a robot-busy warning is shown
        /// and the workflow is cancelled abortively. Only on success does the position timer start
        /// and the state become InRobotArmTeaching. The state change is then announced so that Save
        /// becomes executable.
        /// </summary>
        public override void StartTeachingByRobotArm()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            this.CanBeEdited = false;
            this.InfoText = string.Format(this.culture, TerminalResources.InfoText_TeachParkstation1, this.toolSlot.Name);
            this.DefaultUserAction = SaveTeachPointUserAction;
            
            if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
            {
                controller.TerminalShell.ShowWarningDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                this.CancelWorkflow();
                return;
            }
            
            this.StartPositionTimer();
            this.teachState = TeachScreenModelBase.TeachingState.InRobotArmTeaching;
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }
        
        public override RobotPart TeachingPart
        {
            get
            {
                return RobotPart.Head;
            }
        }
        
        /// <summary>
        /// The tool expected in the park slot. CheckSlot compares its ObjectId with the tool found
        /// in the slot.
        /// </summary>
        public IMachineObjectData TeachTool { get; set; }
        
        /// <summary>
        /// Stops the position timer, leaves teaching mode and reads the current position before
        /// deciding anything. With save, a failed slot check or a failed write puts the arm back
        /// into teaching mode and returns early, so the user can correct the position and save
        /// again. A discard, or a successful save, ends in Finished with the next-screen action as
        /// default. Cancellation observed on a failure path closes the workflow instead.
        /// </summary>
        public override void StopTeachingByRobotArm(bool save)
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            this.StopPositionTimer();
            
            this.LeaveTeachingMode(this.RobotArmModel.GetRobotArm().GetReference());
            this.UpdateCurrentPosition();
            
            if (save)
            {
                // The slot check failed, so the park station model is searched for the tool to
                // choose the right warning.
                if (!this.CheckSlot())
                {
                    IMachineObjectData wrongParkSlotObject = null;
                    IMachineObjectData wrongParkStationObject = null;
                    this.ParkstationModel.FindToolInParkstation(this.TeachTool, out wrongParkStationObject, out wrongParkSlotObject);
                    string correctParkStation = string.Empty;
                    if (this.ParkStation != null)
                    {
                        correctParkStation = this.ParkStation.Name;
                    }
                    
                    // If either lookup result is null, the tool was found nowhere and the
                    // not-found warning is shown. Otherwise the warning names the slot and station
                    // where the tool actually is, next to the expected ones.
                    if ((wrongParkSlotObject == null) || (wrongParkStationObject == null))
                    {
                        logger.Warn("Tool seems not to be on a (any) park-station! Check electrical contacts!");
                        controller.TerminalShell.ShowWarningDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageTeachingParkslotToolNotFound, (IEnumerable<object>)new object[] { this.toolSlot.Name, correctParkStation }));
                    }
                    else
                    {
                        logger.Warn("Tool was found in a wrong park-slot or park-station!");
                        controller.TerminalShell.ShowWarningDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageTeachingWrongParkslot, (IEnumerable<object>)new object[] { wrongParkSlotObject.Name, wrongParkStationObject.Name, this.toolSlot.Name, correctParkStation }));
                    }
                    
                    // Checked after the warning dialog, so a cancel during the dialog closes the
                    // workflow instead of re-entering teaching mode.
                    if (this.CancellationToken.IsCancellationRequested)
                    {
                        this.CancelWorkflow();
                        return;
                    }
                    
                    if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
                    {
                        controller.TerminalShell.ShowWarningDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                        this.CancelWorkflow();
                        return;
                    }
                    
                    // Back to arm teaching with the timer running again. Save stays executable for
                    // another attempt.
                    this.teachState = TeachScreenModelBase.TeachingState.InRobotArmTeaching;
                    this.StartPositionTimer();
                    return;
                }
                
                // SaveChangedTeachPoint has already shown its own error dialog when it fails.
                // Teaching mode is re-entered here without reassigning teachState.
                if (!this.SaveChangedTeachPoint())
                {
                    if (this.CancellationToken.IsCancellationRequested)
                    {
                        this.CancelWorkflow();
                        return;
                    }
                    
                    if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
                    {
                        controller.TerminalShell.ShowWarningDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                        this.CancelWorkflow();
                        return;
                    }
                    
                    this.StartPositionTimer();
                    return;
                }
                else
                {
                    // After a successful save the saved value becomes the new restore point, so a
                    // later discard returns to it and not to the value loaded at screen creation.
                    this.RestoreTeachPoint = this.TeachPoint;
                }
            }
            else
            {
                // Discard goes back to the value from the last successful save, from screen
                // creation, or from the start of a fine edit.
                this.TeachPoint = this.RestoreTeachPoint;
            }
            
            this.DefaultUserAction = this.ActivateNextScreenUserAction;
            this.teachState = TeachScreenModelBase.TeachingState.Finished;
            this.OnActionsChanged(ScreenEventArgs.Empty);
            this.InfoText = TerminalResources.InfoText_ReTeachInstruction;
        }
        
        /// <summary>
        /// Only park slots are verified; change slots always pass. The park station model is marked
        /// dirty and reloaded first, so the occupancy data is read fresh. The check returns true
        /// only when a tool is in the slot and its ObjectId equals TeachTool's; an empty slot gives
        /// false.
        /// </summary>
        private bool CheckSlot()
        {
            if (this.toolSlot.DescriptionName.Equals("ParkSlotDescription"))
            {
                this.ParkstationModel.IsDirty = true;
                this.ParkstationModel.Reload();
                
                IMachineObjectData toolrInParkSlot = this.ParkstationModel.GetToolInParkSlot(this.toolSlot.ToModelObject<ParkSlot>());
                if (toolrInParkSlot != null)
                {
                    if (toolrInParkSlot.ObjectId.Equals(this.TeachTool.ObjectId))
                    {
                        return true;
                    }
                }
                
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Enters fine teaching: RestoreTeachPoint takes a snapshot, and the state change is
        /// announced before the setup mode request. If setup mode cannot be entered, this is only
        /// logged, and the state stays InFineTeaching. Without a controller nothing happens.
        /// </summary>
        public override void StartEditingPosition()
        {
            var controller = this.Controller;
            if (controller != null)
            {
                this.WaitForTermination = false;
                this.teachState = TeachScreenModelBase.TeachingState.InFineTeaching;
                this.RestoreTeachPoint = this.TeachPoint;
                this.OnActionsChanged(ScreenEventArgs.Empty);
                
                try
                {
                    controller.MachineServices.ControlService.EnterOperationSetupMode(controller.ClientId);
                }
                catch (PalException e)
                {
                    logger.Error(this.Culture, "Couldn't enter operation setup mode to edit teach point: " + e.Message);
                }
            }
        }
        
        /// <summary>
        /// With save, a write happens only when TeachPoint differs from the snapshot. Without save,
        /// the snapshot is restored. Either way the machine is sent back to activity execution
        /// mode, the state becomes Finished whatever the save result, and TeachPointChanged lets
        /// the view show the current point.
        /// </summary>
        public override void EndEditingPosition(bool save)
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            if (save)
            {
                if (!this.TeachPoint.Equals(this.RestoreTeachPoint))
                {
                    this.SaveChangedTeachPoint();
                }
            }
            else
            {
                this.TeachPoint = this.RestoreTeachPoint;
            }
            
            // A failure to switch the mode is only logged, so the state below still moves to
            // Finished.
            try
            {
                controller.MachineServices.ControlService.EnterActivityExecutionMode(controller.ClientId);
            }
            catch (PalException e)
            {
                logger.Error(this.Culture, "Couldn't start activity execution mode after finishing edit teach point: " + e.Message);
            }
            
            this.teachState = TeachScreenModelBase.TeachingState.Finished;
            this.OnActionsChanged(ScreenEventArgs.Empty);
            this.OnPropertyChanged(TeachPointChanged);
        }
        
        /// <summary>
        /// Builds an SI vector from TeachPoint and checks the X, Y and Z limits in that order; the
        /// &amp;&amp; stops at the first failing axis. It then writes the docking position for the
        /// arm side, converted into TeachPointUnit, into an update object of the slot's type and
        /// saves it. It returns true only after the data service has saved; a limit breach or a
        /// PalException shows an error dialog and returns false.
        /// </summary>
        public bool SaveChangedTeachPoint()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return false;
            }
            
            logger.Info("Start saving teach point for module {0}", this.toolSlot.Name);
            var sw = new Stopwatch();
            sw.Start();
            
            try
            {
                // The axis limit checks and the log entry both work on this vector built with the
                // SI unit.
                var localTeachedPosition = new Vector(this.TeachPoint, TeachPointUnit.SIUnit);
                logger.Info("New teach-position to be saved {0}", localTeachedPosition);
                
                if (CheckAxisLimit(localTeachedPosition.QuantityX, RobotAxis.X) &&
                    CheckAxisLimit(localTeachedPosition.QuantityY, RobotAxis.Y) &&
                    CheckAxisLimit(localTeachedPosition.QuantityZ, RobotAxis.Z))
                {
                    // The same DescriptionName test as in HandleScreenCreated, so the save goes to
                    // the same kind of slot object that the point was read from.
                    if (this.toolSlot.DescriptionName.Equals("ChangeSlotDescription"))
                    {
                        var changeSlot = this.toolSlot.CreateUpdateObject().ToModelObject<ChangeSlot>();
                        
                        // If the arm is neither left nor right, the update object is saved without
                        // a changed docking position.
                        if (RobotArmModel.IsLeftArm)
                        {
                            changeSlot.DockingPositionLeftHead.Value = new Vector(localTeachedPosition, this.TeachPointUnit);
                        }
                        else if (RobotArmModel.IsRightArm)
                        {
                            changeSlot.DockingPositionRightHead.Value = new Vector(localTeachedPosition, this.TeachPointUnit);
                        }
                        
                        controller.MachineServices.DataService.SaveMachineObject(changeSlot);
                        // ActualTeachPoint follows TeachPoint only after the save call has
                        // returned without an exception.
                        this.ActualTeachPoint = this.TeachPoint;
                    }
                    else
                    {
                        var parkSlot = this.toolSlot.CreateUpdateObject().ToModelObject<ParkSlot>();
                        
                        if (RobotArmModel.IsLeftArm)
                        {
                            parkSlot.DockingPositionLeftHead.Value = new Vector(localTeachedPosition, this.TeachPointUnit);
                        }
                        else if (RobotArmModel.IsRightArm)
                        {
                            parkSlot.DockingPositionRightHead.Value = new Vector(localTeachedPosition, this.TeachPointUnit);
                        }
                        
                        controller.MachineServices.DataService.SaveMachineObject(parkSlot);
                        this.ActualTeachPoint = this.TeachPoint;
                    }

                    sw.Stop();
                    logger.Info("Teachpoint successfully stored in {0} ms", sw.ElapsedMilliseconds);
                    return true;
                }

                // Reached only when an axis limit check failed; execution then falls through to
                // the failure log and returns false.
                controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageAxisLimitExceeded));
            }
            catch (PalException e)
            {
                logger.ErrorException("Internal error during save teachpoint of parkslot : ", e);
                
                controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed));
            }
            
            sw.Stop();
            logger.Info("Teachpoint could not be stored. Elapsed time is {0} ms", sw.ElapsedMilliseconds);
            return false;
        }
        
        /// <summary>
        /// Moves the arm from this slot to the given slot through an activity. Navigation to the
        /// next or previous screen happens only in the success continuation, decided by
        /// showNextPage. The continuations run on the scheduler of the calling synchronization
        /// context, so this must be called on the UI thread. If the arm resource cannot be
        /// acquired, the task is never started and nothing further happens.
        /// </summary>
        protected void MoveToNextSlotTeachPositionAsync(IMachineObjectData nextParkSlot, bool showNextPage)
        {
            if (nextParkSlot == null)
            {
                throw new System.ArgumentNullException("nextParkSlot");
            }
            
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            try
            {
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                
                var moveToNextSlotTeachPositionActivity = ActivityFactory.Create<MoveToNextSlotTeachPosition>();
                moveToNextSlotTeachPositionActivity.Source.Value = toolSlot.GetReference();
                moveToNextSlotTeachPositionActivity.Target.Value = nextParkSlot.GetReference();
                var moveToNextSlotTask = ActivityTaskScheduler.CreateActivityTask(
                    moveToNextSlotTeachPositionActivity,
                    this.CancellationToken,
                    TaskCreationOptions.AttachedToParent);
                moveToNextSlotTask.ContinueWith(
                    new Continuation<IActivityResultData>()
                    {
                        OnFail = (task) =>
                        {
                            // A failure without a localized runtime error is reported as the
                            // target park slot not being empty, using its name.
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                string localizedErrorMessage = task.GetLocalizedRuntimeError();
                                if (localizedErrorMessage == null)
                                {
                                    this.ShowErrorMessage(MessagesKeys.MoveToNextSlotTeachPosition_ParkslotNotEmpty, nextParkSlot.Name);
                                }
                                else
                                {
                                    controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, localizedErrorMessage);
                                }
                            }
                        },
                        OnSucceed = (task) =>
                        {
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                if (showNextPage)
                                {
                                    controller.ActivateNextScreen();
                                }
                                else
                                {
                                    controller.ActivatePreviousScreen();
                                }
                            }
                        },
                        OnTerminate = (task) =>
                        {
                            // OnTerminate only turns a cancellation into an abortive workflow
                            // close. Errors are already handled in OnFail.
                            if (this.CancellationToken.IsCancellationRequested)
                            {
                                this.CancelWorkflow();
                            }
                        }
                    },
                    scheduler);
                
                // The task is started only while this screen holds the arm resource, on the
                // executor chosen for that arm.
                if (this.AcquireResource(this.RobotArmModel))
                {
                    moveToNextSlotTask.Start(this.GetAppropriateExecutor(this.RobotArmModel));
                }
            }
            catch (PalException exception)
            {
                // Any PalException while building or starting the move closes the workflow
                // abortively after an info dialog.
                logger.ErrorException("Operation failed: ", exception);
                
                controller.TerminalShell.ShowInfoDialog(controller.DefaultDialogTitle, ModelTranslations.FormatMessage("MessageNoRobotArm"));
                this.CancelWorkflow();
            }
        }
        
        /// <summary>
        /// Stops teaching with save. On gantry arms AutoAdjust then becomes the default action,
        /// with matching guidance text. Only the availability of the action is tested here, not the
        /// result of the save.
        /// </summary>
        private void SaveTeachPoint()
        {
            this.StopTeachingByRobotArm(true);
            if (this.AutoAdjustTeachPosition.IsAvailable)
            {
                this.DefaultUserAction = this.AutoAdjustTeachPosition;
                this.InfoText = TerminalResources.InfoText_AutoAdjust;
            }
        }
        
        /// <summary>
        /// When called during arm teaching, the arm first leaves teaching mode. If that fails, the
        /// method returns with the timer already stopped and the state unchanged. It then runs the
        /// slot position check for this slot. Success refreshes the displayed position, and
        /// termination makes Next the default unless cancellation closes the workflow. A
        /// PalException aborts the whole workflow through the controller.
        /// </summary>
        private void CheckTeachPositionAsync()
        {
            var controller = this.Controller;
            if (controller == null)
            {
                return;
            }
            
            if (this.TeachState == TeachScreenModelBase.TeachingState.InRobotArmTeaching)
            {
                this.StopPositionTimer();
                
                if (!this.LeaveTeachingMode(this.RobotArmModel.GetRobotArm().GetReference()))
                {
                    return;
                }
                
                this.teachState = TeachScreenModelBase.TeachingState.Finished;
            }
            
            try
            {
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                
                var task = this.workflowAssistant.CreateCheckSlotPositionTask(this.MachineObject.GetReference());
                task.ContinueWith(
                    new Continuation<IActivityResultData>()
                    {
                        OnRefuse = (task2) =>
                        {
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                this.ShowErrorMessage(MessagesKeys.MessageExecuteTaskFailedInfo, task2.Exception.Message);
                            }
                        },
                        OnFail = (task2) =>
                        {
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                string localizedErrorMessage = task2.GetLocalizedRuntimeError();
                                if (localizedErrorMessage == null)
                                {
                                    this.ShowErrorMessage(MessagesKeys.MessageExecuteTaskFailedInfo, task2.Exception.Message);
                                }
                                else
                                {
                                    controller.TerminalShell.ShowErrorDialog(controller.DefaultDialogTitle, localizedErrorMessage);
                                }
                            }
                        },
                        OnSucceed = (task2) =>
                        {
                            if (!this.CancellationToken.IsCancellationRequested)
                            {
                                this.UpdateCurrentPosition();
                                this.InfoText = TerminalResources.InfoText_ReTeachInstruction;
                            }
                        },
                        OnTerminate = (task2) =>
                        {
                            if (this.CancellationToken.IsCancellationRequested)
                            {
                                this.CancelWorkflow();
                                return;
                            }
                            
                            this.DefaultUserAction = this.ActivateNextScreenUserAction;
                            this.OnActionsChanged(ScreenEventArgs.Empty);
                        }
                    },
                    scheduler);
                
                if (this.AcquireResource(this.RobotArmModel))
                {
                    task.Start(this.GetAppropriateExecutor(this.RobotArmModel));
                }
                else
                {
                    this.DefaultUserAction = ActivateNextScreenUserAction;
                }
            }
            catch (PalException ex)
            {
                ParkstationTeachScreenModel.logger.ErrorException("An internal error occured: ", ex);
                controller.AbortWorkflow();
            }
        }
        
        /// <summary>
        /// Auto-adjusts the X coordinate and then the Y coordinate. InFineTeaching disables Check
        /// and AutoAdjust while it runs. Each axis gets a wiggle task with TorqueLimit and 4
        /// iterations. A non-empty MidPosition result replaces only that axis, and the point is
        /// saved at once. The X task's OnTerminate always chains the Y task, so a failed X
        /// adjustment still continues with Y.
        /// </summary>
        private void AutoAdjustTeachPositionXYAsync()
        {
            if (this.Controller != null)
            {
                this.teachState = TeachScreenModelBase.TeachingState.InFineTeaching;
                this.OnActionsChanged(ScreenEventArgs.Empty);
                
                this.InfoText = string.Format(this.Culture, TerminalResources.InfoText_AutoAdjusting, "x");
                
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                
                // Passed to the wiggle task as its iteration count; the same count is used for the
                // Y axis.
                const int Iterations = 4;
                var adjustAxisXTask = this.workflowAssistant.CreateWiggleTask(RobotAxis.X, ParkstationTeachScreenModel.TorqueLimit, Iterations);
                adjustAxisXTask.ContinueWith(
                    new Continuation<IActivityResultData>()
                    {
                        OnFail = (task) =>
                        {
                            logger.Error("Automatic adjustment of x-coordinate failed!");
                        },
                        OnSucceed = (task) =>
                        {
                            // The result is read from the task's MidPosition parameter. An empty
                            // quantity leaves TeachPoint and the stored data untouched.
                            var adjustedPositionX = adjustAxisXTask.Result.GetParameter("MidPosition").QuantityValue;
                            if (!adjustedPositionX.IsEmpty)
                            {
                                logger.Info("Adjusted x: {0}", adjustedPositionX);
                                // Only X is replaced; Y and Z are kept from the current
                                // TeachPoint.
                                this.TeachPoint = new Vector(adjustedPositionX, this.TeachPoint.QuantityY, this.TeachPoint.QuantityZ);
                                if (!this.SaveChangedTeachPoint())
                                {
                                    logger.Error("Saving adjusted x-coordinate failed!");
                                }
                            }
                        },
                        OnTerminate = (task) =>
                        {
                            this.InfoText = string.Format(this.Culture, TerminalResources.InfoText_AutoAdjusting, "y");
                            this.AutoAdjustTeachPositionYAsync();
                        }
                    },
                    scheduler);
                
                // Failing to get the arm resource closes the workflow abortively, unlike the check
                // action, which only skips its task.
                if (this.AcquireResource(this.RobotArmModel))
                {
                    adjustAxisXTask.Start(this.GetAppropriateExecutor(this.RobotArmModel));
                }
                else
                {
                    this.CancelWorkflow();
                }
            }
        }
        
        /// <summary>
        /// Second stage of auto-adjust, reached only from the X task's OnTerminate. Because of that
        /// it does not test Controller again. Its OnTerminate ends the sequence in Finished with
        /// Next as default, whether the Y adjustment succeeded or not.
        /// </summary>
        private void AutoAdjustTeachPositionYAsync()
        {
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            
            const int Iterations = 4;
            var adjustAxisYTask = this.workflowAssistant.CreateWiggleTask(RobotAxis.Y, ParkstationTeachScreenModel.TorqueLimit, Iterations);
            adjustAxisYTask.ContinueWith(
                new Continuation<IActivityResultData>()
                {
                    OnFail = (task) =>
                    {
                        logger.Error("Automatic adjustment of y-coordinate failed!");
                    },
                    OnSucceed = (task) =>
                    {
                        var adjustedPositionY = adjustAxisYTask.Result.GetParameter("MidPosition").QuantityValue;
                        if (!adjustedPositionY.IsEmpty)
                        {
                            logger.Info("Adjusted y: {0}", adjustedPositionY);
                            // Keeps the X value, which the X stage may already have adjusted and
                            // saved, and replaces only Y.
                            this.TeachPoint = new Vector(this.TeachPoint.QuantityX, adjustedPositionY, this.TeachPoint.QuantityZ);
                            if (!this.SaveChangedTeachPoint())
                            {
                                logger.Error("Saving adjusted y-coordinate failed!");
                            }
                        }
                    },
                    OnTerminate = (task) =>
                    {
                        this.DefaultUserAction = this.ActivateNextScreenUserAction;
                        this.teachState = TeachScreenModelBase.TeachingState.Finished;
                        this.OnActionsChanged(ScreenEventArgs.Empty);
                        this.InfoText = TerminalResources.InfoText_ReTeachInstruction;
                    }
                },
                scheduler);
            
            if (this.AcquireResource(this.RobotArmModel))
            {
                adjustAxisYTask.Start(this.GetAppropriateExecutor(this.RobotArmModel));
            }
            else
            {
                this.CancelWorkflow();
            }
        }
        
        /// <summary>
        /// When the next workflow object is a park slot, the arm is moved there first and the
        /// screen changes only when that move succeeds. Otherwise the base navigation runs. Actions
        /// are refreshed in both cases.
        /// </summary>
        public override void ExecuteNextPage()
        {
            if (this.Controller == null)
            {
                return;
            }
            
            if (this.Workflow.GetNextWorkflowMachineObject() != null && this.Workflow.GetNextWorkflowMachineObject().ToModelObject<ParkSlot>() != null)
            {
                this.MoveToNextSlotTeachPositionAsync(this.Workflow.GetNextWorkflowMachineObject(), true);
            }
            else
            {
                base.ExecuteNextPage();
            }
            
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }
        
        /// <summary>
        /// Like ExecuteNextPage, but it also requires that the workflow allows going back. Here
        /// actions are refreshed only in the move branch.
        /// </summary>
        protected override void ExecutePreviousPage()
        {
            if (this.Controller == null)
            {
                return;
            }
            
            if (this.Workflow.CanActivatePreviousPage && this.Workflow.GetPreviousWorkflowMachineObject() != null && this.Workflow.GetPreviousWorkflowMachineObject().ToModelObject<ParkSlot>() != null)
            {
                this.MoveToNextSlotTeachPositionAsync(this.Workflow.GetPreviousWorkflowMachineObject(), false);
                this.OnActionsChanged(ScreenEventArgs.Empty);
            }
            else
            {
                base.ExecutePreviousPage();
            }
        }
        
        /// <summary>
        /// Cleanup always sends the arm home before closing; isAbortive is passed through
        /// unchanged.
        /// </summary>
        protected override void CleanupAndCloseWorkflowAsync(bool isAbortive)
        {
            this.MoveToHomeAndCloseWorkflowAsync(null, isAbortive);
        }
        
        /// <summary>
        /// Used on robot-busy failures, on cancellation and when the arm resource cannot be
        /// acquired. Editing is locked before the abortive close starts.
        /// </summary>
        private void CancelWorkflow()
        {
            this.CanBeEdited = false;
            this.CleanupAndCloseWorkflowAsync(true);
        }
    }
}
