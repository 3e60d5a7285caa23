/*
 * Drives the screen on which the operator installs or removes a teaching adapter while the robot
 * arm is hand-guided. The constructor picks the title, info text and picture from the requested
 * action. When the screen is activated, the mounted tool is told to prepare. The arm is then
 * lifted to its minimum retraction height if needed, and operation setup mode and axes teaching
 * mode are entered. Next, back and previous each leave teaching mode and then report the adapter
 * as installed or removed, and deactivation reports it as well. The navigation and activation
 * handlers log and swallow a PalException so the screen keeps working.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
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

using Task = Telbezo.Palplus.PalPlusApi.Task.Task;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class MountUnmountTeachToolAdapterScreenModel : WorkflowScreenModelBase
    {
        #region Constants
        /// <summary>
        /// Property name raised from HandleScreenCreated; the view compares notifications against
        /// this constant to load TeachingImage into its picture box.
        /// </summary>
        public const string TeachingImageChanged = "TeachPicture";

        #endregion Constants

        /// <summary>
        /// Selects the adapter step in every handler. A value other than Mount or Unmount leaves
        /// the title and info text empty and the image null, and turns every switch below into a
        /// no-op.
        /// </summary>
        private readonly MountUnmountAdapter action;
        private readonly Image teachingImage;

        private readonly String titleDescription = String.Empty;
        private readonly String statusText = String.Empty;

        private static readonly Logger logger = LogManager.GetLogger(
            typeof(MountUnmountTeachToolAdapterScreenModel).FullName);

        public MountUnmountTeachToolAdapterScreenModel(
            ApplicationWorkflowBase workflow, MountUnmountAdapter action) : base(workflow)
        {
            var terminalController = workflow.Controller;
            this.action = action;
            this.statusText = TerminalResources.StatusText_TeachingAdapter;

            // Resources and image names are chosen once here; the fields are readonly, so the
            // screen cannot change direction afterwards.
            if (action == MountUnmountAdapter.Mount)
            {
                this.titleDescription = TerminalResources.TitleDescription_InstallTeachingAdapter;
                this.InfoText = TerminalResources.InfoText_InstallTeachingAdapter;
                this.teachingImage = terminalController.ImageLocator.GetImageByName("MountTeachToolAdapter");
            }
            else if (action == MountUnmountAdapter.Unmount)
            {
                this.titleDescription = TerminalResources.TitleDescription_RemoveTeachingAdapter;
                this.InfoText = TerminalResources.InfoText_RemoveTeachingAdapter;
                this.teachingImage = terminalController.ImageLocator.GetImageByName("UnmountTeachToolAdapter");
            }
        }

        #region Public Methods

        public override IEnumerable<IUserAction> UserActions
        {
            // No extra buttons are offered; navigation runs through the default next-screen action
            // set in HandleScreenCreated.
            get { return new IUserAction[0]; }
        }

        public bool IsInEditMode
        {
            get { return false; }
        }

        public override bool CanBeEdited
        {
            get { return false; }
            set { /* do nothing; read only */ }
        }

        public override String TitleDescription
        {
            get { return this.titleDescription; }
            // Writes are ignored, so the view always shows the description fixed in the
            // constructor.
            set { /* do nothing, title is read-only */ }
        }

        public Image TeachingImage
        {
            get { return this.teachingImage; }
        }

        public override String StatusText
        {
            get { return this.statusText; }
        }

        #endregion Public Methods

        /// <summary>
        /// Leaves teaching mode first, then reports the adapter as installed or removed on the
        /// mounted tool. A PalException from either step is only logged, so base navigation and the
        /// actions refresh still run. If leaving teaching mode throws, the adapter report is
        /// skipped.
        /// </summary>
        public override void ExecuteNextPage()
        {
            if (Controller is not null)
            {
                try
                {
                    StopTeachingByRobotArm();
                    switch (this.action)
                    {
                        case MountUnmountAdapter.Mount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Installed); break;
                        case MountUnmountAdapter.Unmount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Removed); break;
                        default: break;
                    }
                }
                catch (PalException ex)
                {
                    MountUnmountTeachToolAdapterScreenModel.logger
                        .ErrorException("An internal error occured: ", ex);
                }
            }

            base.ExecuteNextPage();
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Same sequence as ExecuteNextPage, but no actions refresh follows the base back handling.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            if (Controller is not null)
            {
                try
                {
                    StopTeachingByRobotArm();
                    switch (this.action)
                    {
                        case MountUnmountAdapter.Mount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Installed); break;
                        case MountUnmountAdapter.Unmount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Removed); break;
                        default: break;
                    }
                }
                catch (PalException ex)
                {
                    MountUnmountTeachToolAdapterScreenModel.logger
                        .ErrorException("An internal error occured: ", ex);
                }
            }

            base.HandleBackButtonPressed();
        }

        /// <summary>
        /// Mirrors ExecuteNextPage before moving to the previous page, including the actions
        /// refresh afterwards.
        /// </summary>
        protected override void ExecutePreviousPage()
        {
            if (Controller is not null)
            {
                try
                {
                    StopTeachingByRobotArm();
                    switch (this.action)
                    {
                        case MountUnmountAdapter.Mount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Installed); break;
                        case MountUnmountAdapter.Unmount:
                            this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Removed); break;
                        default: break;
                    }
                }
                catch (PalException ex)
                {
                    MountUnmountTeachToolAdapterScreenModel.logger
                        .ErrorException("An internal error occured: ", ex);
                }
            }

            base.ExecutePreviousPage();
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so this.action elsewhere still means
        /// Mount or Unmount. Nothing is sent when the mounted tool gives no teaching strategy or
        /// its UseTeachingAdapter flag is false.
        /// </summary>
        private void ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction action)
        {
            var tool = this.robotArmModel.MountedTool.ToModelObject<IToolTeachingStrategy>();
            if (tool is not null && tool.UseTeachingAdapter.Value)
            {
                // If the TCP is configured to be used with the teaching adapter, the adapter should be enabled via TCP.
                Controller!.MachineServices.DataService.ExecuteToolTeachingAdapterAction(tool.GetReference(), action);
            }
        }


        /// <summary>
        /// Nothing happens on show; the adapter and teaching steps run on activation instead.
        /// </summary>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A PalException while preparing the adapter skips StartTeachingByRobotArm, so the arm
        /// stays out of teaching mode and the error is only logged.
        /// </summary>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            try
            {
                switch (this.action)
                {
                    case MountUnmountAdapter.Mount:
                        this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.PrepareForInstallation); break;
                    case MountUnmountAdapter.Unmount:
                        this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.PrepareForRemoval); break;
                    default: break;
                }

                this.StartTeachingByRobotArm(); // Must come after teaching Adapter is activated
            }
            catch (PalException ex)
            {
                MountUnmountTeachToolAdapterScreenModel.logger
                    .ErrorException("An internal error occured: ", ex);
            }
        }

        /// <summary>
        /// Reports completion whenever the screen is deactivated, whichever way it was left;
        /// teaching mode is not left here.
        /// </summary>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
            try
            {
                switch (this.action)
                {
                    case MountUnmountAdapter.Mount:
                        this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Installed); break;
                    case MountUnmountAdapter.Unmount:
                        this.ExecuteToolTeachingAdapterAction(ToolTeachingAdapterAction.Removed); break;
                    default: break;
                }
            }
            catch (PalException ex)
            {
                MountUnmountTeachToolAdapterScreenModel.logger
                    .ErrorException("An internal error occured: ", ex);
            }
        }

        /// <summary>
        /// Makes next-screen the default action, so confirming runs ExecuteNextPage. The linked
        /// token is cancelled whenever the controller's token is, and the move continuations check
        /// it to close the workflow instead of entering teaching mode. The three property
        /// notifications make the view fill its title, info text and picture.
        /// </summary>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            this.DefaultUserAction = this.ActivateNextScreenUserAction;
            OnActionsChanged(ScreenEventArgs.Empty);

            var terminalController = Controller;
            if (terminalController is not null)
            {
                this.CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(
                    new[] { terminalController.CancellationToken }).Token;

                OnPropertyChanged(MountUnmountTeachToolAdapterScreenModel.TitleChanged);
                OnPropertyChanged(MountUnmountTeachToolAdapterScreenModel.InfoTextChanged);
                OnPropertyChanged(MountUnmountTeachToolAdapterScreenModel.TeachingImageChanged);
            }
        }

        #region Mount Adapter


        /// <summary>
        /// Lifts the arm with a MoveToMinRetrHeight activity wrapped in a task with an empty body.
        /// In OnTerminate it then does what StartTeachingByRobotArm does after a passing height
        /// check: enter operation setup mode, then axes teaching mode. Continuations run through
        /// the scheduler captured from the calling context, so dialogs and workflow calls come back
        /// on that context.
        /// </summary>
        private void MoveToMinRetrHeightAsync()
        {
            var terminalController = Controller;
            if (terminalController is not null)
            {
                try
                {
                    var syncContext = TaskScheduler.FromCurrentSynchronizationContext();
                    var activity = this.ActivityFactory.Create<MoveToMinRetrHeight>();

                    var move = new Task(() => { }, activity);
                    move.ContinueWith(
                        new Continuation
                        {
                            OnFail = (task) =>
                            {
                                // Cancelled runs end without an error message; OnTerminate deals
                                // with them.
                                if (!this.CancellationToken.IsCancellationRequested)
                                {
                                    this.ShowErrorMessage(
                                        MessagesKeys.ActivityExecution_General);
                                }
                            },
                            OnSucceed = (task) =>
                            {
                                // Do nothing, just wait to be ended
                            },
                            OnTerminate = (task) =>
                            {
                                if (this.CancellationToken.IsCancellationRequested)
                                {
                                    // On cancellation the workflow is cleaned up and closed rather
                                    // than entering teaching mode.
                                    this.CleanupAndCloseWorkflowAsync(true);
                                    return;
                                }

                                terminalController.MachineServices
                                    .ControlService.EnterOperationSetupMode(terminalController.ClientId);

                                if (!this.EnterTeachingMode(TeachingMode.Axes,
                                    this.RobotArmModel.GetRobotArm().GetReference()))
                                {
                                    ScreenHelper.ShowWarningDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle,
                                        ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));

                                    this.CleanupAndCloseWorkflowAsync(true);
                                }
                            }
                        }, syncContext);

                    // If the arm cannot be acquired, the task is never started, so no continuation
                    // runs and teaching mode is not entered.
                    if (AcquireResource(RobotArmModel))
                    {
                        move.Start(GetAppropriateExecutor(RobotArmModel));
                    }
                }
                catch (PalException ex)
                {
                    // Any PalException while building or starting the move is treated as no usable
                    // robot arm: the info dialog is shown and the whole workflow is aborted.
                    MountUnmountTeachToolAdapterScreenModel.logger
                        .ErrorException("'MoveToMinRetrHeight' failed: ", ex);

                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell,
                        terminalController.DefaultDialogTitle,
                        ModelTranslations.FormatMessage("MessageNoRobotArm"));

                    terminalController.AbortWorkflow();
                }
            }
        }

        #endregion Mount Adapter

        #region Teach By Robot Arm
        /// <summary>
        /// Enters teaching mode directly when the tool tip is at or above the arm's minimum
        /// retraction height, with both values compared in SI units. Example: a tip Z of 0.20
        /// against a minimum of 0.35 is lower, so the arm is moved first and teaching mode is
        /// entered from that move's OnTerminate. A tip Z of 0.35 passes, because the test is
        /// strict.
        /// </summary>
        private void StartTeachingByRobotArm()
        {
            var terminalController = Controller;
            if (terminalController is not null)
            {
                var robotArm = this.RobotArmModel;
                var retractionHeigt = robotArm.MinRetractionHeight;
                var toolTipInRobotArmCoord =
                    terminalController.MachineServices.
                    ExecutionService.GetToolTipPosition(this.RobotArmModel.GetRobotArm().GetReference());

                //Checks if the current Tool Tip Height complies with the minimum value of the robot arm.
                if (toolTipInRobotArmCoord.QuantityZ.ValueSI < retractionHeigt.ValueSI)
                {
                    this.MoveToMinRetrHeightAsync();
                    return;
                }

                // Setup mode is entered before teaching mode, both on this path and after the
                // move.
                terminalController.MachineServices.ControlService
                    .EnterOperationSetupMode(terminalController.ClientId);

                // Start teach mode of the robotArm
                if (!this.EnterTeachingMode(TeachingMode.Axes,
                    this.RobotArmModel.GetRobotArm().GetReference()))
                {
                    ScreenHelper.ShowWarningDialog(terminalController.TerminalShell,
                        terminalController.DefaultDialogTitle,
                        ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));

                    // If the arm refuses teaching mode, the busy warning is followed by closing
                    // the workflow.
                    this.CleanupAndCloseWorkflowAsync(true);
                }
            }
        }

        /// <summary>
        /// Undoes StartTeachingByRobotArm; each navigation handler calls it before sending the
        /// adapter report.
        /// </summary>
        private void StopTeachingByRobotArm()
        {
            if (Controller is not null)
            {
                this.LeaveTeachingMode(this.RobotArmModel.GetRobotArm().GetReference());
            }
        }

        #endregion Teach By Robot Arm
    }
}
