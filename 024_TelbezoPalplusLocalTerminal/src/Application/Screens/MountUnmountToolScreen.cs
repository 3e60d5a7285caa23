/*
 * Shows a screen that walks the operator through mounting or unmounting a tool by hand on one
 * robot arm. A WinForms view copies the model's info text, title and teaching image whenever the
 * model raises property-change notifications. When the screen is created, the model checks whether
 * a tool is already on the arm and picks the unmount or the mount path. It sets the instruction
 * text and the default action, links its cancellation token to the controller's, and raises the
 * arm to its minimum retraction height if needed before entering maintenance and axis teaching
 * mode. The mount or unmount action leaves teaching mode and runs the matching activity;
 * continuations on the UI synchronization context then advance to the next screen or re-enter
 * teaching mode for a retry, while cancel, back and home use the isMountingToolActive flag and the
 * token to decide how to exit.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using System.Linq;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    #region View

    /// <summary>
    /// WinForms view for the mount/unmount screen; it keeps no state of its own and only copies
    /// values from the model when a property-change notification arrives.
    /// </summary>
    public class MountUnmountToolScreenView : ApplicationScreenViewBase
    {
        #region constructors

        /// <summary>
        /// The fonts assigned after InitializeComponent replace any font the resource file applied
        /// to these two labels.
        /// </summary>
        public MountUnmountToolScreenView()
        {
            InitializeComponent();

            infoTextLabel.Font = DefaultFontRegular;
            titledLabel.Font = SmallDefaultFontRegular;

            // Switches the info label to GDI+ (Graphics-based) text rendering instead of GDI text
            // rendering.
            infoTextLabel.UseCompatibleTextRendering = true;
        }

        #endregion

        /// <summary>
        /// Typed access to the base class's screen model; the as-cast gives null when the screen
        /// model is not a MountUnmountToolScreenModel.
        /// </summary>
        public MountUnmountToolScreenModel MountUnmountToolScreen
        {
            get { return ScreenModel as MountUnmountToolScreenModel; }
        }

        /// <summary>
        /// Maps each notification name from the model to one control update and ignores all other
        /// names. The model raises all three names in HandleScreenActivated, which fills every
        /// control when the screen becomes active.
        /// </summary>
        protected override void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(MountUnmountToolScreenModel.InfoTextChanged))     //Text changes
            {
                infoTextLabel.Text = MountUnmountToolScreen.InfoText;
            }
            else if (e.PropertyName.Equals(MountUnmountToolScreenModel.TitleChanged))
            {
                // The model's TitleDescription is the constructor's description with
                // RobotArmSuffix appended.
                titledLabel.Title = MountUnmountToolScreen.Title;
                titledLabel.Text = MountUnmountToolScreen.TitleDescription;
            }
            else if (e.PropertyName.Equals(MountUnmountToolScreenModel.TeachingImageChanged))
            {
                var image = MountUnmountToolScreen.TeachingImage;
                // A null image leaves the previous picture in place instead of clearing the box.
                if (image != null)
                {
                    pictureBox.Image = image;
                }
            }            
        }

        #region dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: the component container is disposed only on an explicit
            // Dispose call (disposing true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        #endregion

        #region fields

        /// <summary>
        /// Designer container; InitializeComponent leaves it null, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label infoTextLabel;
        private PictureBox pictureBox;
        private TitledLabel titledLabel;
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Designer layout: each control takes its size, position and localized properties from the
        /// resource file through ApplyResources, and AutoScaleMode.Inherit leaves DPI scaling to
        /// the parent container.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MountUnmountToolScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new PictureBox();
            this.titledLabel = new Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel();
            this.SuspendLayout();
            // 
            // infoTextLabel
            // 
            resources.ApplyResources(this.infoTextLabel, "infoTextLabel");
            this.infoTextLabel.Name = "infoTextLabel";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            // 
            // titledLabel
            // 
            this.titledLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.titledLabel, "titledLabel");
            this.titledLabel.DrawLine = true;
            this.titledLabel.Name = "titledLabel";
            this.titledLabel.TabStop = false;
            this.titledLabel.TextMargin = 3;
            this.titledLabel.Title = "";
            // 
            // MountUnmountToolScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Name = "MountUnmountToolScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }

    #endregion
    #region Model

    /// <summary>
    /// Class for interacting with the user.
    /// </summary>
    public class MountUnmountToolScreenModel : WorkflowScreenModelBase
    {
        /// <summary>
        /// Notification name for the teaching image; TitleChanged and InfoTextChanged come from the
        /// base class. The view compares incoming names against these constants, so both sides must
        /// use the same strings.
        /// </summary>
        public const string TeachingImageChanged = "TeachPicture";

        /// <summary>
        /// Both texts are required: null throws ArgumentNullException, while an empty string is
        /// accepted.
        /// </summary>
        public MountUnmountToolScreenModel(ApplicationWorkflowBase workflow, string statusText, string titleDescription)
            : base(workflow)
        {
            if (statusText == null)
            {
                throw new ArgumentNullException("statusText");
            }
            if (titleDescription == null)
            {
                throw new ArgumentNullException("titleDescription");
            }

            this.statusText = statusText;
            this.titleDescription = titleDescription;
        }

        #region properties
        /// <summary>
        /// Optional tool to mount. HandleScreenCreated reads it once, so it must be set before the
        /// screen is created to choose between the generic mount instruction and a
        /// park-slot-specific one.
        /// </summary>
        public PalPlusApi.IMachineObjectData Tool
        {
            get { return tool; }
            set { tool = value; }
        }

        /// <summary>
        /// Fixed status text taken from the constructor.
        /// </summary>
        public override string StatusText { get { return statusText; } }

        #endregion

        #region overrides

        /// <summary>
        /// Handles the ScreenShown event of the Screen.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        protected override void HandleScreenShown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the ScreenActivated event of the Screen.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // Raising all three notifications on each activation makes the view reload the title,
            // info text and image whether or not they changed.
            OnPropertyChanged(TitleChanged);
            OnPropertyChanged(InfoTextChanged);
            OnPropertyChanged(TeachingImageChanged);
        }

        /// <summary>
        /// Handles the ScreenDeactivated event of the Screen.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the screen-created event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments.</param>
        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
            // Everything below runs only when a controller exists; without one, the actions stay
            // null and no text, image or token is set.
            var terminalController = Controller;
            if (terminalController != null)
            {
                // Both actions are always available and share the same executable condition: the
                // machine is idle or waiting and no utility activity is running. Only one of them
                // is made the default below.
                UnmountToolUserAction = new GenericUserAction()
                {
                    Name = "Unmount Tool",
                    Text = TerminalResources.MenuItem_UnmountTool,
                    IsAvailableMethod = () => { return true; },
                    IsExecutableMethod = () => { return IsMachineIdleOrWaiting() && !IsUtilityActivityRunning; },
                    ActionMethod = () => { UnmountToolAsync(); }
                };

                MountToolUserAction = new GenericUserAction()
                {
                    Name = "Mount Tool",
                    Text = TerminalResources.MenuItem_MountTool,
                    IsAvailableMethod = () => { return true; },
                    IsExecutableMethod = () => { return IsMachineIdleOrWaiting() && !IsUtilityActivityRunning; },
                    ActionMethod = () => { MountToolAsync(); }
                };

                // An arm or park-station model assigned before creation is kept; only missing ones
                // are taken from the controller.
                if (ParkstationModel == null)
                {
                    ParkstationModel = terminalController.ParkStationModel;
                }

                if (RobotArmModel == null)
                {
                    // Only a single-head robot has an unambiguous default arm. For a dual-head
                    // robot, RobotArmModel must be assigned before the screen is created, or
                    // creation fails with PalInvalidOperationException.
                    if (!terminalController.RobotResources.IsDualHeadRobot)
                    {
                        RobotArmModel = terminalController.DefaultRobotArmModel;
                        // Reloaded so that the mounted-tool check below reads freshly loaded arm
                        // data.
                        RobotArmModel.Reload();
                    }
                    else
                    {
                        throw new PalInvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Class '{0}': No robot-arm model assigned!", GetType().Name));
                    }
                }

                // A tool already on the arm means this screen offers unmounting; otherwise it
                // offers mounting.
                if (RobotArmModel.IsToolAnyhowMounted)
                {
                    TeachingImage = terminalController.ImageLocator.GetImageByName("UnmountToolPosition");
                    InfoText = string.Format(TerminalResources.InfoText_EjectToolInstruction, RobotArmModel.GetRobotArm().Name);
                    DefaultUserAction = UnmountToolUserAction;
                }
                else
                {
                    TeachingImage = terminalController.ImageLocator.GetImageByName("MountToolPosition");

                    // Without a known tool, the instruction names only the arm.
                    if (tool == null)
                    {
                        InfoText = string.Format(CultureInfo.InvariantCulture, TerminalResources.InfoText_MountToolInstruction, RobotArmModel.GetRobotArm().Name);
                    }
                    else
                    {
                        // A result of 0 from GetParkSlotIdx means the tool sits in no park slot,
                        // so the operator is asked to put it into one. Any other value goes into
                        // the instruction as the slot number.
                        var parkSlotIdx = GetParkSlotIdx(tool);

                        if (parkSlotIdx == 0)
                        {
                            InfoText = string.Format(CultureInfo.InvariantCulture, TerminalResources.InfoText_PutDedicatedToolIntoParkslot, tool.Name);
                        }
                        else
                        {
                            // Defaults to true. The plunger-less text is chosen only when the tool
                            // declares IToolPlungerStrategy, the conversion returns an object and
                            // its HasPlunger is false. Example: capability present and HasPlunger
                            // false gives hasPlunger false, so
                            // InfoText_MountToolwoPlungerInstruction is used.
                            var hasPlunger = true;
                            if (tool.MachineObjectDescription.HasCapability("IToolPlungerStrategy"))
                            {
                                var toolPlunger = tool.ToModelObject<IToolPlungerStrategy>();
                                hasPlunger = toolPlunger == null || toolPlunger.HasPlunger.Value;
                            }

                            var instructionText = !hasPlunger ? TerminalResources.InfoText_MountToolwoPlungerInstruction : TerminalResources.InfoText_MountDedicatedToolInstruction;
                            
                            // Format arguments are the arm name, the tool name and the slot index,
                            // in that order, for either instruction text.
                            InfoText = string.Format(CultureInfo.InvariantCulture, instructionText, RobotArmModel.GetRobotArm().Name, tool.Name, parkSlotIdx);
                        }
                    }

                    DefaultUserAction = MountToolUserAction;
                }

                // Each screen creation gets a new token linked to the controller's token. The
                // cancel, back and home handlers and every activity continuation check this token.
                CancellationToken = CancellationTokenSource.CreateLinkedTokenSource(terminalController.CancellationToken).Token;

                // Must come last: the actions, texts and token above must exist before the
                // move-and-teach sequence starts, and StartMountingTool runs only after the arm is
                // at a safe height.
                CheckToolAndMoveToMinRetractionHeight();
            }
        }

        #endregion

        #region actions
        /// <summary>
        /// Created in HandleScreenCreated; null until then, as is UnmountToolUserAction.
        /// </summary>
        public IUserAction MountToolUserAction { get; private set; }

        public IUserAction UnmountToolUserAction { get; private set; }
        #endregion

        #region methods
        public bool IsInEditMode { get { return false; } }

        /// <summary>
        /// Description from the constructor with RobotArmSuffix appended.
        /// </summary>
        public override string TitleDescription
        {
            get
            {
                return titleDescription + RobotArmSuffix;
            }
        }
        /// <summary>
        /// Cancel sets the token first and then decides whether it can close at once. While an
        /// activity or message dialog is active, closing is left to the activity's OnTerminate
        /// continuation or to the token check after the dialog.
        /// </summary>
        public override void HandleCancelEditingRequested()
        {
            var terminalController = Controller;
            if (terminalController == null)
            {
                return;
            }

            // A repeated cancel request does nothing, so this path closes the workflow at most
            // once.
            if (CancellationToken.IsCancellationRequested)
            {
                return;
            }

            CancellationToken.Source.Cancel();

            if ((IsUtilityActivityRunning || terminalController.IsMessageDialogActive))
            {
                return;
            }

            // Teaching mode is left only if this screen entered it, as tracked by
            // isMountingToolActive.
            if (isMountingToolActive)
            {
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
            }

            CleanupAndCloseWorkflowAsync(true);
        }

        /// <summary>
        /// Back is ignored while an activity runs or after a cancel, so it does not compete with
        /// the continuations that close the workflow themselves.
        /// </summary>
        public override void HandleBackButtonPressed()
        {
            // Just leave the screen
            if (Controller == null)
            {
                return;
            }

            if (IsUtilityActivityRunning || CancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (isMountingToolActive)
            {
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
            }


            CleanupAndCloseWorkflowAsync(true);
            // trigger re-evaluation of actions
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Same guards and teaching-mode exit as back, but it moves the robot home and shows the
        /// home screen instead of closing the workflow.
        /// </summary>
        public override void HandleHomeButtonPressed()
        {
            // Just leave the screen
            if (Controller == null)
            {
                return;
            }

            if (IsUtilityActivityRunning || CancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (isMountingToolActive)
            {
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
            }

            RunMoveToHomeAndShowHomeScreenAsync();

            // trigger re-evaluation of actions
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Setting the same image instance again raises no notification; a different instance,
        /// including null, does. The view ignores null, so clearing this property leaves the old
        /// picture on screen.
        /// </summary>
        public Image TeachingImage
        {
            get { return teachingImage; }
            set
            {
                if (!ReferenceEquals(teachingImage, value))
                {
                    teachingImage = value;

                    OnPropertyChanged(TeachingImageChanged);
                }
            }
        }
        #endregion

        #region properities

        /// <summary>
        /// May be assigned before screen creation; otherwise HandleScreenCreated takes the
        /// controller's park-station model. GetParkSlotIdx needs it set.
        /// </summary>
        public ParkStationModel ParkstationModel { get; set; }
        #endregion

        #region private implementation
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(MountUnmountToolScreenModel).FullName);
        private Image teachingImage;
        /// <summary>
        /// True while this screen holds the arm in teaching mode; back, home and cancel use it to
        /// leave teaching mode before exiting.
        /// </summary>
        private bool isMountingToolActive = false;
        /// <summary>
        /// Backing field of Tool; null means no specific tool is targeted.
        /// </summary>
        private IMachineObjectData tool = null;
        private readonly string statusText = string.Empty;
        private readonly string titleDescription = string.Empty;

        /// <summary>
        /// Starts the manual phase. Maintenance mode must start first, and the &amp;&amp; skips
        /// entering teaching mode when it fails. Either failure shows the robot-busy warning and
        /// closes the workflow.
        /// </summary>
        public void StartMountingTool()
        {
            var terminalController = Controller;
            if (terminalController == null)
            {
                return;
            }

            if (StartMaintenanceMode() && EnterTeachingMode(Telbezo.Palplus.Base.TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference()))
            {
                // a mounting activity is running
                isMountingToolActive = true;
            }
            else
            {
                // an other robot-arm activity is already running in workflow
                ScreenHelper.ShowWarningDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageRobotBusy));
                CleanupAndCloseWorkflowAsync(true);
            }

            // trigger re-evaluation of actions (enable/disable own buttons)
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        /// <summary>
        /// Ends the manual phase and runs the mount activity. FromCurrentSynchronizationContext
        /// needs a synchronization context such as the UI thread's, and throws
        /// InvalidOperationException without one, which the PalException handler below does not
        /// catch.
        /// </summary>
        public void MountToolAsync()
        {
            var terminalController = Controller;
            if (terminalController != null)
            {
                LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());
                // Cleared before the activity runs, so cancel, back and home no longer try to
                // leave teaching mode while the mount is in progress.
                isMountingToolActive = false;

                try
                {
                    TaskScheduler syncScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                    MountManuallyTool activity = ActivityFactory.Create<MountManuallyTool>();
                    activity.MachineObject.Value = RobotArmModel.GetRobotArm().GetReference();
                    // The task is created with this screen's token, which the cancel handler sets.
                    var mountingTask = ActivityTaskScheduler.CreateActivityTask(activity, CancellationToken, TaskCreationOptions.LongRunning);
                    mountingTask.ContinueWith(new Continuation<IActivityResultData>
                    {
                        OnSucceed = delegate
                        {
                            // The arm's mounted state decides the outcome, not the activity result
                            // alone. Example: the activity succeeds but IsToolAnyhowMounted is
                            // false, so an info dialog appears and teaching mode is entered again
                            // so the operator can retry.
                            if (!CancellationToken.IsCancellationRequested)
                            {
                                if (RobotArmModel.IsToolAnyhowMounted)
                                {
                                    terminalController.ActivateNextScreen();
                                }
                                else
                                {
                                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MountManualToolUtility_MountingFailed));
                                    // Checked again because a cancel can arrive while the dialog
                                    // is shown; HandleCancelEditingRequested returns early while a
                                    // message dialog is active and leaves closing to this check.
                                    if (CancellationToken.IsCancellationRequested)
                                    {
                                        CleanupAndCloseWorkflowAsync(true);
                                        return;
                                    }
                                    else
                                    {
                                        EnterTeachingMode(Telbezo.Palplus.Base.TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                                        isMountingToolActive = true;
                                        OnActionsChanged(ScreenEventArgs.Empty);
                                    }
                                } 
                            }
                        },
                        OnFail = delegate (Task<IActivityResultData> task)
                        {
                            // Shows the localized runtime error when the task has one; otherwise
                            // it shows the generic mounting-failed message.
                            if (!CancellationToken.IsCancellationRequested)
                            {
                                string errorMessage = task.GetLocalizedRuntimeError();
                                if (errorMessage != null)
                                {
                                    ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, errorMessage);
                                }
                                else
                                {
                                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MountManualToolUtility_MountingFailed));
                                }

                                // re-enter teaching mode --> user can press down the teaching button again...
                                EnterTeachingMode(Telbezo.Palplus.Base.TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                                isMountingToolActive = true;

                                // trigger re-evaluation of actions (enable/disable own buttons)
                                OnActionsChanged(ScreenEventArgs.Empty);
                            }
                        },
                        OnTerminate = task =>
                        {
                            // Closes the workflow after a cancelled run; without cancellation
                            // nothing happens here, because OnSucceed and OnFail handle that case.
                            if (CancellationToken.IsCancellationRequested)
                            {
                                CleanupAndCloseWorkflowAsync(true);
                            }
                        }
                    },
                                     syncScheduler);

                    

                    // The task starts only after the arm resource is acquired, on the executor
                    // chosen for this arm; if acquisition returns false, the task is not started.
                    if (AcquireResource(RobotArmModel))
                    {
                        mountingTask.Start(GetAppropriateExecutor(RobotArmModel));
                    }
                    
                    // trigger re-evaluation of actions
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
                catch (PalException ex)
                {
                    // A PalException while building or starting the task is reported as
                    // unavailable resources and closes the workflow.
                    logger.ErrorException("An internal error occured: ", ex);
                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessagePalResourcesNotAvailable));
                    CleanupAndCloseWorkflowAsync(true);

                    // trigger re-evaluation of actions
                    OnActionsChanged(ScreenEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Same flow as MountToolAsync but with the unmount activity; here success means the arm no
        /// longer reports a mounted tool.
        /// </summary>
        public void UnmountToolAsync()
        {
            var terminalController = Controller;
            if (terminalController == null)
            {
                return;
            }

            LeaveTeachingMode(RobotArmModel.GetRobotArm().GetReference());

            try
            {
                TaskScheduler syncScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                UnmountManuallyTool activity = ActivityFactory.Create<UnmountManuallyTool>();
                activity.MachineObject.Value = RobotArmModel.GetRobotArm().GetReference();
                var unmountingTask = ActivityTaskScheduler.CreateActivityTask(activity, CancellationToken, TaskCreationOptions.LongRunning);
                unmountingTask.ContinueWith(new Continuation<IActivityResultData>
                {
                    OnSucceed = delegate
                    {
                        if (!CancellationToken.IsCancellationRequested)
                        {
                            // Example: the activity succeeds but the arm still reports a tool, so
                            // the unmounting-failed info appears, then teaching mode is entered
                            // again and the flag is set so that back, home and cancel will leave
                            // it.
                            if (!RobotArmModel.IsToolAnyhowMounted)
                            {
                                terminalController.ActivateNextScreen();
                            }
                            else
                            {
                                ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.UnmountManualToolUtility_UnmountingFailed));
                                // Checked again after the dialog, for the same reason as in
                                // MountToolAsync.
                                if (CancellationToken.IsCancellationRequested)
                                {
                                    CleanupAndCloseWorkflowAsync(true);
                                    return;
                                }
                                else
                                {
                                    EnterTeachingMode(Telbezo.Palplus.Base.TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                                    isMountingToolActive = true;
                                    OnActionsChanged(ScreenEventArgs.Empty);
                                } 
                            }
                        }
                    },
                    OnFail = delegate (Task<IActivityResultData> task)
                    {
                        // Same error reporting and retry setup as the mount path, with the
                        // unmounting-failed message as the fallback.
                        if (!CancellationToken.IsCancellationRequested)
                        {
                            string errorMessage = task.GetLocalizedRuntimeError();
                            if (errorMessage != null)
                            {
                                ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, errorMessage);
                            }
                            else
                            {
                                ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.UnmountManualToolUtility_UnmountingFailed));
                            }

                            // re-enter teaching mode --> user can press down the teaching button again...
                            EnterTeachingMode(Telbezo.Palplus.Base.TeachingMode.Axes, RobotArmModel.GetRobotArm().GetReference());
                            isMountingToolActive = true;

                            // trigger re-evaluation of actions (enable/disable own buttons)
                            OnActionsChanged(ScreenEventArgs.Empty);
                        }
                    },
                    OnTerminate = task =>
                    {
                        // Only a cancelled run closes the workflow here.
                        if (CancellationToken.IsCancellationRequested)
                        {
                            CleanupAndCloseWorkflowAsync(true);
                        }
                    }
                },
                                 syncScheduler);

                // Started only once the arm resource is acquired.
                if (AcquireResource(RobotArmModel))
                {
                    unmountingTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                
                // trigger re-evaluation of actions
                OnActionsChanged(ScreenEventArgs.Empty);
            }
            catch (PalException ex)
            {
                logger.ErrorException("An internal error occured: ", ex);
                ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessagePalResourcesNotAvailable));
                CleanupAndCloseWorkflowAsync(true);

                // trigger re-evaluation of actions
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Makes sure the tool tip is at or above the arm's minimum retraction height before manual
        /// mounting starts, comparing SI values. Example: Z reads 0.05 with a minimum of 0.10, so
        /// the move activity runs and its continuation calls StartMountingTool; Z at 0.10 or more
        /// calls StartMountingTool at once.
        /// </summary>
        public void CheckToolAndMoveToMinRetractionHeight()
        {
            var terminalController = Controller;
            if (terminalController == null)
            {
                return;
            }

            // A failed position read returns Vector.Zero, whose Z lies below any positive minimum,
            // so the move is attempted in that case too.
            var currentPosition = GetCurrentPosition();
            if (currentPosition.QuantityZ.ValueSI < RobotArmModel.MinRetractionHeight.ValueSI)
            {
                // Move to minimal retraction height
                var positionToMove = new Vector(currentPosition.X, currentPosition.Y, RobotArmModel.MinRetractionHeight.ValueSI, currentPosition.Unit);
                try
                {
                    // The target keeps the current X and Y and sets Z to the minimum height; it
                    // appears only in this log line, and the activity is created without
                    // parameters.
                    logger.Info("Execute Move activity to position {0}", positionToMove);
                    var activityExecutor = GetAppropriateExecutor(RobotArmModel);
                    TaskScheduler syncScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                    MoveToMinRetrHeight activity = ActivityFactory.Create<MoveToMinRetrHeight>();
                    // Unlike the mount and unmount tasks, this task is created without the
                    // screen's cancellation token, although OnTerminate still checks that token.
                    Telbezo.Palplus.PalPlusApi.Task.Task task = new Telbezo.Palplus.PalPlusApi.Task.Task(() => { }, activity, TaskCreationOptions.LongRunning);
                    // Captured by both delegates so that OnTerminate can tell a failed move from a
                    // successful one.
                    var moveFailed = false;
                    task.ContinueWith(new Continuation()
                    {
                        OnFail = delegate
                        {
                            moveFailed = true;
                        },
                        OnTerminate = delegate
                        {
                            // Checks run in this order: cancellation closes the workflow, a failed
                            // move aborts it, and only a completed move leads on to
                            // StartMountingTool.
                            if (CancellationToken.IsCancellationRequested)
                            {
                                CleanupAndCloseWorkflowAsync(true);
                                return;
                            }

                            if (moveFailed)
                            {
                                terminalController.AbortWorkflow();
                                return;
                            }

                            StartMountingTool();
                        }
                    },
                              syncScheduler);

                    // If the arm resource cannot be acquired, the workflow is aborted instead of
                    // the move being started.
                    if (AcquireResource(RobotArmModel))
                    {
                        task.Start(activityExecutor);
                    }
                    else
                    {
                        terminalController.AbortWorkflow();
                    }
                }
                catch (PalException operationEx)
                {
                    // A PalException here is reported to the operator as a missing robot arm and
                    // aborts the workflow.
                    logger.Error(CultureInfo.InvariantCulture,
                        "Operation failed: " + operationEx.Message);
                    ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageNoRobotArm));

                    terminalController.AbortWorkflow();
                }
            }
            else
            {
                // Already high enough, so teaching starts without a move.
                StartMountingTool();
            }
        }

        /// <summary>
        /// Reloads the park-station model, searches every park station in turn and returns the
        /// index of the first slot whose tool has the same reference as the given tool. Returns 0
        /// when no slot matches, which the caller reads as not parked.
        /// </summary>
        private int GetParkSlotIdx(Telbezo.Palplus.PalPlusApi.IMachineObjectData tool)
        {
            ParkstationModel.Reload();
            var allParkStations = ParkstationModel.GetAllParkStations();

            foreach (var parkStation in allParkStations)
            {
                // GetToolInParkSlot is called twice per slot: once for the null check and once for
                // the reference comparison.
                var parkSlot = ParkstationModel
                         .GetParkSlots(parkStation)
                         .FirstOrDefault(ps => ((ParkstationModel.GetToolInParkSlot(ps as ParkSlot) != null) && (ParkstationModel.GetToolInParkSlot(ps as ParkSlot).GetReference().Equals(tool.GetReference()))));

                if (parkSlot != null)
                {
                    return (parkSlot as ParkSlot).ParkSlotIndex.Value;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the tool-tip X, Y and Z one axis at a time from the execution service. Returns
        /// Vector.Zero when there is no controller or when any read throws a PalException; the
        /// exception types get different log texts, and nothing is rethrown.
        /// </summary>
        private Vector GetCurrentPosition()
        {
            Vector currentPosition = Vector.Zero;

            var terminalController = Controller;
            if (terminalController == null)
            {
                return currentPosition;
            }

            try
            {
                Quantity positionX = terminalController.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.X, RobotPart.ToolTip);
                Quantity positionY = terminalController.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.Y, RobotPart.ToolTip);
                Quantity positionZ = terminalController.MachineServices.ExecutionService.GetPosition(RobotArmModel.GetRobotArm().GetReference(), RobotAxis.Z, RobotPart.ToolTip);

                // Assigned only after all three reads succeed, so values already read are dropped
                // when a later axis read throws.
                currentPosition = new Vector(positionX, positionY, positionZ);
            }
            catch (PalOperationFailedException ex)
            {
                logger.Error(CultureInfo.InvariantCulture,
                    "Operation failed: " + ex.Message);
            }
            catch (PalResourceNotAvailableException ex)
            {
                logger.Error(CultureInfo.InvariantCulture,
                    "Can not access machine resoures: " + ex.Message);
            }
            catch (PalException ex)
            {
                logger.ErrorException("An internal error occured: ", ex);
            }

            return currentPosition;
        }
        #endregion
    }

    #endregion
}
