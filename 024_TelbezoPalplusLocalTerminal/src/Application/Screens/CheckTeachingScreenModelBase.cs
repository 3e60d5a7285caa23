using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.Resources;
using NLog;
using DateTime = System.DateTime;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base for screens that check a taught position. It supplies the Check, Previous and Skip
    /// actions and the Back/Home handling; derived screens supply the workflow assistant, the
    /// machine object and the check itself.
    /// </summary>
    public abstract class CheckTeachingScreenModelBase : WorkflowScreenModelBase
    {
        /// <summary>
        /// The property name for the Image that will be displayed during Checkup Teaching.
        /// </summary>
        public const string TeachingImageChanged = "TeachPicture";

        /// <summary>
        /// The log instance 
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof (CheckTeachingScreenModelBase).FullName);

        /// <summary>
        /// The culture info for the teaching values. 
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        /// <summary>
        /// Whether another task is currently executing.
        /// </summary>
        protected bool alreadyExecuting;

        /// <summary>
        /// The stored teach picture.
        /// </summary>
        private Image teachingImage;

        /// <summary>
        /// The teach point position.
        /// </summary>
        private Vector teachPoint = new Vector(0, 0, 0, "m");

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckTeachingScreenModelBase" /> class.
        /// </summary>
        /// <param name="workflow">The underlying workflow.</param>
        protected CheckTeachingScreenModelBase(ApplicationWorkflowBase workflow)
            : base(workflow)
        {
            // create the actions
            CheckTeachPointUserAction = new GenericUserAction("Check",
                                                              Telbezo.Palplus.Resources.TerminalResources.MenuItem_Check,
                                                              (Action)(() => CheckPositionAsync()),
                                                              (Func<bool>)(() => true),
                                                              (Func<bool>)(() => this.IsMachineIdleOrWaiting() && !this.IsUtilityActivityRunning));

            // standard actions
            this.PreviousScreenUserAction = new GenericUserAction
                                                {
                                                    Name = "Previous",
                                                    Text = Telbezo.Palplus.Resources.TerminalResources.MenuItem_Back,
                                                    Group = 2,
                                                    ActionMethod = () => this.ExecutePreviousPage(),
                                                    IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && this.IsUtilityActivityRunning == false
                                                };

            // Skip has the same conditions as Previous, and is also blocked while AlreadyExecuting
            // is set. It is only offered when CanSkip is true, which means dual-head robots.
            this.SkipUserAction = new GenericUserAction()
                                        {
                                            Name = "Skip",
                                            Text = Resources.TerminalResources.MenuItem_Skip,
                                            Group = 2,
                                            ActionMethod = () => this.ExecuteSkipPage(),
                                            IsAvailableMethod = () => CanSkip,
                                            IsExecutableMethod = () => this.IsMachineIdleOrWaiting() && this.IsUtilityActivityRunning == false && this.AlreadyExecuting == false,
                                        };               
         }

        /// <summary>
        /// Gets a value indicating whether another task is currently running.. 
        /// </summary>
        /// <value>The already executing.</value>
        protected bool AlreadyExecuting
        {
            get { return this.alreadyExecuting; }
        }

        /// <summary>
        /// Close and clean up the workflow.
        /// </summary>
        public override void HandleCancelEditingRequested()
        {
            // Cancelling an edit closes the whole workflow, not just the edit. The actions are
            // refreshed afterwards so their executable state is evaluated again.
            this.CleanupAndCloseWorkflowAsync(true);
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// This methods handles the HandleBackButtonPressed event from the terminalbase class and implements a corresponding action 
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            // Ignored while a utility activity runs. This is the same condition that disables the
            // Previous and Skip actions.
            if (IsUtilityActivityRunning) return;
            
            this.CleanupAndCloseWorkflowAsync(true);
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// This methods handles the HandleHomeButtonPressed event from the terminalbase class and implements a corresponding action 
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            if (IsUtilityActivityRunning) return;
                        
            // Ignored while a utility activity runs, like Back.
            this.RunMoveToHomeAndShowHomeScreenAsync();
            this.OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Gets the image that shows the image to be teached.
        /// </summary>
        public virtual Image TeachingImage
        {
            get
            {
                return this.teachingImage;
            }

            set
            {
                // Notifies only when a different image reference is assigned, so assigning the
                // same image again raises no event. The event name is the value of
                // TeachingImageChanged.
                if (this.teachingImage != value)
                {
                    this.teachingImage = value;
                    this.OnPropertyChanged(CheckTeachingScreenModelBase.TeachingImageChanged);
                }
            }
        }

        /// <summary>
        /// Gets the user action used to go to the previous screen.
        /// </summary>
        public virtual IUserAction PreviousScreenUserAction { get; private set; }

        /// <summary>
        /// Gets the user action used to skip. Will skip the page in the application workflow
        /// </summary>
        public virtual IUserAction SkipUserAction { get; private set; }
       
        /// <summary>
        /// Gets the user action used to Check the Teach Point
        /// </summary>        
        public IUserAction CheckTeachPointUserAction { get; private set; }

        /// <summary>
        /// The selected Teach Point.
        /// </summary>
        public TeachPoints SelectedTeachPoint { get; set; }

        /// <summary>
        /// Gets or sets the teach point position.
        /// </summary>
        public virtual Vector TeachPoint
        {
            get
            {
                return this.teachPoint;
            }

            set
            {
                // Notifies only when the != operator of Vector reports a difference.
                if (this.teachPoint != value)
                {
                    teachPoint = value;
                    OnPropertyChanged(CheckTeachingScreenModelBase.TeachPointChanged);
                }
            }
        }

        /// <summary>
        /// Gets the teach point unit.
        /// </summary>
        public virtual Unit TeachPointUnit
        {
            get
            {
                // Teach points are always expressed in metres, whatever the stored vector carries.
                return UnitPool.GetUnit("m", (short) 4);
            }
        }

        /// <summary>
        /// Gets the workflow assistant.
        /// </summary>
        protected abstract WorkflowAssistant WorkflowAssistant { get; }

        /// <summary>
        /// Gets or sets the machine object from the calibration file.
        /// </summary>
        public abstract IMachineObjectData MachineObject { get; set; }

        /// <summary>
        /// Checks the teach point position asynchronously.
        /// </summary>
        protected abstract void CheckPositionAsync();

        /// <summary>
        /// Will create a list of user actions.
        /// </summary>
        /// <returns>A list of available user actions.</returns>
        public IEnumerable<IUserAction> CreateUserActions()
        {
            // CheckTeachPointUserAction is not part of this list.
            return new List<IUserAction>
                {
                    this.SkipUserAction,
                    this.PreviousScreenUserAction
                };
        }

        /// <summary>
        /// Sets the teaching image.
        /// </summary>
        public virtual void SetTeachingImage()
        {
            var controller = this.Controller;
            if (controller != null)
            {            
                // The teach point enum value is passed as an int to select the image. With no
                // controller, the image keeps its previous value.
                TeachingImage = controller.ImageLocator.GetMachineobjectImage(MachineObject, (int) SelectedTeachPoint);
            }
        }

        /// <summary>
        /// Gets the current position of the Robot Arm at the specified Robot Part level.
        /// </summary>
        /// <param name="robotPart">The robot part.</param>
        /// <returns>The current position.</returns>
        protected Vector GetCurrentPosition(RobotPart robotPart)
        {
            // Vector.Zero is returned when there is no controller or a PalException occurs, so
            // callers cannot tell a failed query from a real zero position.
            var position = Vector.Zero;

            var controller = this.Controller;
            if (controller != null)
            {
                try
                {
                    // Head, Tool and ToolTip have dedicated queries. Any other part is built from
                    // three separate axis reads.
                    if (robotPart == RobotPart.Head)
                    {
                        position = controller.MachineServices.ExecutionService.GetHeadPosition(RobotArmModel.GetRobotArm().GetReference());
                    }
                    else if (robotPart == RobotPart.Tool)
                    {
                        position = controller.MachineServices.ExecutionService.GetToolPosition(RobotArmModel.GetRobotArm().GetReference());
                    }
                    else if (robotPart == RobotPart.ToolTip)
                    {
                        position = controller.MachineServices.ExecutionService.GetToolTipPosition(RobotArmModel.GetRobotArm().GetReference());
                    }
                    else
                    {
                        // The three axes are read one after another, so a moving arm gives
                        // components taken at different moments.
                        var x = controller.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.X, robotPart);
                        var y = controller.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.Y, robotPart);
                        var z = controller.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.Z, robotPart);

                        position = new Vector(x, y, z);
                    }                    
                }
                catch (PalException e)
                {
                    CheckTeachingScreenModelBase.logger.ErrorException("Couldn't retrieve current position. ", e);
                }
            }
            return position;
        }

        /// <summary>
        /// Specifies wether it is possible to skip this platepage
        /// </summary>
        protected virtual bool CanSkip
        {
            get
            {
                var controller = this.Controller;
                // Without a controller, skipping is never offered.
                if (controller == null) return false;
                return controller.RobotResources.IsDualHeadRobot == true;  // no skip possible in single head machines
            }
        }

        /// <summary>
        /// Executes the skip platepage user action
        /// </summary>
        protected virtual void ExecuteSkipPage()
        {
            var controller = Controller;
            if (controller != null)
            {
                // Advances to the next screen without any check of its own; with no controller
                // nothing happens.
                controller.ActivateNextScreen();
            }
            return;
        }
    }
}
