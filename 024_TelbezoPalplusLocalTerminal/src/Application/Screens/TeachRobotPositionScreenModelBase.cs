/*
 * Drives a page on which the user takes over the robot arm, moves it by hand and saves where it
 * stops. Activation from Idle enters axis teaching mode. The Save action reads the head position,
 * leaves teaching mode and calls the subclass's SaveChangedTeachPoint. Success stores that point
 * as the new restore point and moves to Finished, while failure restores the previous point and
 * re-enters teaching. Clear is offered only outside teaching, and the back button leaves teaching
 * mode before the workflow closes.
 */
using System;
using System.Collections.Generic;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Steps of teaching a position of the robot arm itself.
    /// </summary>
    public enum TeachState
    {
        /// <summary>
        /// Default value, so a new page starts here and activation begins teaching.
        /// </summary>
        Idle,
        Teaching,
        Finished
    }

    /// <summary>
    /// Base of the pages that teach a position of the robot arm (standby, eject, shutdown): the
    /// user guides the arm there and saves, or clears the position.
    /// </summary>
    public abstract class TeachRobotPositionScreenModelBase : WorkflowScreenModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachRobotPositionScreenModelBase).FullName);

        private Vector teachPoint = new Vector(0, 0, 0, "m");
        private readonly List<IUserAction> userActions = new List<IUserAction>();

        protected TeachRobotPositionScreenModelBase(TeachingWorkflowBase workflowBase, IRobotArmModel robotArmModel)
            : base(workflowBase)
        {
            RobotArmModel = robotArmModel;
            // Save's last condition allows it only while teaching on an idle or waiting machine,
            // and Clear's only outside teaching, so the two are never offered together.
            SaveUserAction = new GenericUserAction("Save", TerminalResources.MenuItem_StopAndSaveTeaching, () => StopTeachingByRobotArm(true), () => true,
                () => IsMachineIdleOrWaiting() && TeachState == TeachState.Teaching);
            ClearUserAction = new GenericUserAction("Clear", TerminalResources.MenuItem_DeleteModule, ClearPosition, () => true,
                () => IsMachineIdleOrWaiting() && TeachState != TeachState.Teaching);
            userActions.Add(SaveUserAction);
            userActions.Add(ClearUserAction);
            // Replaced by the next-screen action once a save succeeds.
            DefaultUserAction = SaveUserAction;
        }

        public TeachState TeachState { get; protected set; }

        /// <summary>
        /// Gets the robot arm whose position is taught.
        /// </summary>
        public IRobotArm TeachModule
        {
            // Resolved again on every read from the arm model; null when no model was given.
            get { return RobotArmModel != null ? RobotArmModel.GetRobotArm().ToModelObject<IRobotArm>() : null; }
        }

        public Vector TeachPoint
        {
            get { return teachPoint; }
            set
            {
                teachPoint = value;
                // Raised on every assignment, even when the value is the same.
                OnPropertyChanged(TeachPointChanged);
            }
        }

        /// <summary>
        /// Last loaded or successfully saved point; StopTeachingByRobotArm copies it back when a
        /// save fails or is not requested.
        /// </summary>
        public Vector RestoreTeachPoint { get; set; }

        public IUserAction SaveUserAction { get; private set; }

        public IUserAction ClearUserAction { get; private set; }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        public override string StatusText
        {
            get { return TerminalResources.StatusText_TeachModules; }
        }

        /// <summary>
        /// Saves the taught position; false when it was not saved.
        /// </summary>
        public abstract bool SaveChangedTeachPoint();

        /// <summary>
        /// Resets the position.
        /// </summary>
        protected abstract void ClearPosition();

        /// <summary>
        /// Hands the arm to the user to guide it by hand.
        /// </summary>
        protected void StartTeachingByRobotArm()
        {
            if (RobotArmModel == null)
            {
                return;
            }

            // When the machine refuses teaching mode, a busy message is shown and TeachState keeps
            // its value.
            if (!EnterTeachingMode(TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference()))
            {
                ShowErrorMessage(MessagesKeys.MessageRobotBusy);
                return;
            }

            TeachState = TeachState.Teaching;
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Takes the arm back; the reached position is saved when requested.
        /// </summary>
        protected void StopTeachingByRobotArm(bool save)
        {
            var controller = Controller;
            if (controller == null || RobotArmModel == null)
            {
                return;
            }

            var robotArm = RobotArmModel.GetRobotArm().GetReference();
            try
            {
                // If reading the head fails, the error is logged and TeachPoint keeps its last
                // value, which is then what gets saved.
                TeachPoint = controller.MachineServices.ExecutionService.GetHeadPosition(robotArm);
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't read the robot arm's position.");
            }

            // Teaching mode is always left before saving, whether or not the position read worked.
            LeaveTeachingMode(robotArm);
            if (save && SaveChangedTeachPoint())
            {
                RestoreTeachPoint = TeachPoint;
                TeachState = TeachState.Finished;
                DefaultUserAction = ActivateNextScreenUserAction;
            }
            else
            {
                // Reached when save is false or the subclass reports failure: the shown point
                // rolls back and the arm is handed to the user again.
                TeachPoint = RestoreTeachPoint;
                StartTeachingByRobotArm();
            }

            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Checks that the value lies within the limits of the arm's axis.
        /// </summary>
        protected bool CheckAxisLimit(Quantity value, RobotAxis axis)
        {
            if (RobotArmModel == null || value == null)
            {
                // A missing model or value counts as within limits.
                return true;
            }

            var lower = RobotArmModel.GetLowerAxisLimit(axis);
            var upper = RobotArmModel.GetUpperAxisLimit(axis);
            // A missing limit leaves that side open, and bounds are inclusive. With lower 0 and
            // upper 0.5, a value of 0.5 passes and 0.6 fails.
            return (lower == null || value.ValueSI >= lower.ValueSI) && (upper == null || value.ValueSI <= upper.ValueSI);
        }

        /// <summary>
        /// Tells the view to show all values again.
        /// </summary>
        protected void TriggerPropertiesChanged()
        {
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(TeachPointChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        public override void HandleBackButtonPressed()
        {
            // Leaves teaching mode only when teaching is under way, then resets to Idle before the
            // workflow closes.
            if (TeachState == TeachState.Teaching && RobotArmModel != null)
            {
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
                TeachState = TeachState.Idle;
            }

            CleanupAndCloseWorkflowAsync(true);
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            CanBeEdited = false;
            // Teaching starts only from Idle, so returning to a Finished page does not hand over
            // the arm again.
            if (TeachState == TeachState.Idle)
            {
                StartTeachingByRobotArm();
            }

            TriggerPropertiesChanged();
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
