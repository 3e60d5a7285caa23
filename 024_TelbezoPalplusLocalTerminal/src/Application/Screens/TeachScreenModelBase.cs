using System;
using System.Collections.Generic;
using System.Drawing;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base of the teaching pages: the position being taught, taught by guiding the robot arm
    /// (the position is read periodically) or by editing its coordinates, and the steps between.
    /// </summary>
    public abstract class TeachScreenModelBase : WorkflowScreenModelBase
    {
        public const string TeachingImageChanged = "TeachPicture";
        public const string ActualTeachPointChanged = "ActualTeachPoint";

        /// <summary>
        /// The steps of teaching a position.
        /// </summary>
        public enum TeachingState
        {
            StartTeaching,
            InRobotArmTeaching,
            InFineTeaching,
            Finished
        }

        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachScreenModelBase).FullName);

        /// <summary>
        /// Period of reading the arm's position while it is guided by hand.
        /// </summary>
        private const int PositionTimerInterval = 500;

        private readonly System.Windows.Forms.Timer positionTimer = new System.Windows.Forms.Timer { Interval = PositionTimerInterval };
        private Vector teachPoint = new Vector(0, 0, 0, "m");
        private Vector actualTeachPoint = new Vector(0, 0, 0, "m");
        private Image teachingImage;

        /// <summary>
        /// The current step.
        /// </summary>
        protected TeachingState teachState = TeachingState.StartTeaching;

        protected TeachScreenModelBase(TeachingWorkflowBase workflowBase)
            : base(workflowBase)
        {
            WaitForTermination = true;
            positionTimer.Tick += (sender, args) => UpdateCurrentPosition();
            StartTeachingUserAction = new GenericUserAction("Teach", TerminalResources.MenuItem_Start, () => StartTeachingByRobotArm(), () => true,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning && teachState != TeachingState.InRobotArmTeaching);
            EditPositionUserAction = new GenericUserAction("Edit", string.Format(TerminalResources.MenuItem_Edit, string.Empty), () => StartEditingPosition(), () => CanBeEdited,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning && teachState == TeachingState.Finished);
            SkipUserAction = new GenericUserAction("Skip", TerminalResources.MenuItem_Skip, () => ExecuteNextPage(), () => CanSkip,
                () => IsMachineIdleOrWaiting() && !IsUtilityActivityRunning);
        }

        public TeachingState TeachState
        {
            get { return teachState; }
        }

        /// <summary>
        /// Gets or sets the position being taught.
        /// </summary>
        public virtual Vector TeachPoint
        {
            get { return teachPoint; }
            set
            {
                if (teachPoint != value)
                {
                    teachPoint = value;
                    OnPropertyChanged(TeachPointChanged);
                }
            }
        }

        /// <summary>
        /// Gets or sets the position last read from the arm or saved.
        /// </summary>
        public Vector ActualTeachPoint
        {
            get { return actualTeachPoint; }
            set
            {
                actualTeachPoint = value;
                OnPropertyChanged(ActualTeachPointChanged);
            }
        }

        /// <summary>
        /// Gets or sets the position to go back to when teaching is cancelled.
        /// </summary>
        public Vector RestoreTeachPoint { get; set; }

        /// <summary>
        /// Gets the unit the position is shown and stored in.
        /// </summary>
        public virtual Unit TeachPointUnit
        {
            get { return UnitPool.GetUnit("m", (short)4); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether moves wait until the arm arrived.
        /// </summary>
        public bool WaitForTermination { get; set; }

        public virtual Image TeachingImage
        {
            get { return teachingImage; }
            set
            {
                if (teachingImage != value)
                {
                    teachingImage = value;
                    OnPropertyChanged(TeachingImageChanged);
                }
            }
        }

        /// <summary>
        /// Gets the part of the arm whose position is taught.
        /// </summary>
        public abstract RobotPart TeachingPart { get; }

        public GenericUserAction StartTeachingUserAction { get; private set; }

        public GenericUserAction EditPositionUserAction { get; private set; }

        public GenericUserAction SkipUserAction { get; private set; }

        /// <summary>
        /// Gets or sets the axis of the teach point being edited.
        /// </summary>
        public RobotAxis InEditingPositionAxis { get; set; }

        /// <summary>
        /// Gets the column headers of the teach point list (none by default).
        /// </summary>
        public virtual string ColumnHeaderPosition
        {
            get { return string.Empty; }
        }

        public virtual string ColumnHeaderActualTeachPoint
        {
            get { return string.Empty; }
        }

        public virtual string ColumnHeaderNeedleGuide
        {
            get { return string.Empty; }
        }

        private ParkStationModel parkstationModel;

        /// <summary>
        /// Gets or sets the park station the screen works with; by default the machine's.
        /// </summary>
        public ParkStationModel ParkstationModel
        {
            get { return parkstationModel ?? (Controller != null ? Controller.ParkStationModel : null); }
            set { parkstationModel = value; }
        }

        protected virtual bool CanSkip
        {
            get
            {
                var controller = Controller;
                return controller != null && controller.RobotResources.IsDualHeadRobot;
            }
        }

        /// <summary>
        /// Hands the arm to the user to guide it by hand.
        /// </summary>
        public abstract void StartTeachingByRobotArm();

        /// <summary>
        /// Takes the arm back; the position reached is saved when requested.
        /// </summary>
        public abstract void StopTeachingByRobotArm(bool save);

        /// <summary>
        /// Starts editing the coordinates.
        /// </summary>
        public abstract void StartEditingPosition();

        /// <summary>
        /// Ends editing the coordinates; they are saved when requested.
        /// </summary>
        public abstract void EndEditingPosition(bool save);

        /// <summary>
        /// Gets the teaching actions offered on the page.
        /// </summary>
        public IEnumerable<IUserAction> CreateUserActions()
        {
            return new List<IUserAction>
            {
                StartTeachingUserAction,
                EditPositionUserAction,
                SkipUserAction,
                ActivatePreviousScreenUserAction
            };
        }

        /// <summary>
        /// Starts teaching once the tool is in place.
        /// </summary>
        protected void CheckToolPosition()
        {
            if (RobotArmModel != null && RobotArmModel.IsToolAnyhowMounted)
            {
                StartTeachingByRobotArm();
                return;
            }

            teachState = TeachingState.Finished;
            InfoText = TerminalResources.InfoText_PickTool;
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected void StartPositionTimer()
        {
            positionTimer.Start();
        }

        protected void StopPositionTimer()
        {
            positionTimer.Stop();
        }

        /// <summary>
        /// Reads the arm's position into the position being taught.
        /// </summary>
        protected virtual void UpdateCurrentPosition()
        {
            TeachPoint = GetCurrentPosition(TeachingPart);
        }

        /// <summary>
        /// Gets the position of the part of the arm (zero when it cannot be read).
        /// </summary>
        protected Vector GetCurrentPosition(RobotPart robotPart)
        {
            var position = Vector.Zero;
            var controller = Controller;
            if (controller == null || RobotArmModel == null)
            {
                return position;
            }

            try
            {
                var robotArm = RobotArmModel.GetRobotArm().GetReference();
                var executionService = controller.MachineServices.ExecutionService;
                if (robotPart == RobotPart.Head)
                {
                    position = executionService.GetHeadPosition(robotArm);
                }
                else if (robotPart == RobotPart.Tool)
                {
                    position = executionService.GetToolPosition(robotArm);
                }
                else if (robotPart == RobotPart.ToolTip)
                {
                    position = executionService.GetToolTipPosition(robotArm);
                }
                else
                {
                    position = new Vector(
                        executionService.GetPosition(robotArm, RobotAxis.X, robotPart),
                        executionService.GetPosition(robotArm, RobotAxis.Y, robotPart),
                        executionService.GetPosition(robotArm, RobotAxis.Z, robotPart));
                }
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't retrieve current position.");
            }

            return position;
        }

        /// <summary>
        /// Moves the arm to the position being taught, axis by axis.
        /// </summary>
        public void MoveRobotArm()
        {
            var controller = Controller;
            if (controller == null || RobotArmModel == null)
            {
                return;
            }

            try
            {
                var robotArm = RobotArmModel.GetRobotArm().GetReference();
                var point = TeachPoint;
                var executionService = controller.MachineServices.ExecutionService;
                executionService.MoveToPosition(controller.ClientId, robotArm, RobotAxis.X, TeachingPart, point.QuantityX, WaitForTermination);
                executionService.MoveToPosition(controller.ClientId, robotArm, RobotAxis.Y, TeachingPart, point.QuantityY, WaitForTermination);
                executionService.MoveToPosition(controller.ClientId, robotArm, RobotAxis.Z, TeachingPart, point.QuantityZ, WaitForTermination);
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't move the robot arm.");
            }
        }

        /// <summary>
        /// Checks that the value lies within the limits of the arm's axis.
        /// </summary>
        protected bool CheckAxisLimit(Quantity value, RobotAxis axis)
        {
            if (RobotArmModel == null || value == null)
            {
                return true;
            }

            var lower = RobotArmModel.GetLowerAxisLimit(axis);
            var upper = RobotArmModel.GetUpperAxisLimit(axis);
            return (lower == null || value.ValueSI >= lower.ValueSI) && (upper == null || value.ValueSI <= upper.ValueSI);
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            var controller = Controller;
            if (controller != null)
            {
                CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(controller.CancellationToken).Token;
            }
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(TeachPointChanged);
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            StopPositionTimer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                positionTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
