namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    using System;
    using System.Globalization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Utilities;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;
    using Telbezo.Palplus.LocalTerminal.UIFramework;

    /// <summary>
    /// Describes the workflow which allows users to calibrate the mounted reference tool.
    /// </summary>
    public class ReferenceToolWorkflow
        : TeachingWorkflowBase
    {
        /// <summary>
        /// Contains the current culture.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        /// <summary>
        /// The park station model.
        /// </summary>
        private readonly ParkStationModel parkStationModel;

        /// <summary>The robot arm model</summary>
        private readonly IRobotArmModel robotArmModel;

        /// <summary>
        /// The tool that is used for the reference procedure.
        /// </summary>
        private readonly IMachineObjectData referenceTool;

        /// <summary>
        /// Gets or sets the value
        /// that determines whether the X axis limit brakes are to be checked by the explorer.
        /// </summary>
        private bool checkXAxisLimits = true;

        /// <summary>
        /// Contains the number of pages crated by this instance.
        /// </summary>
        private int totalPageCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceToolWorkflow" /> class.
        /// </summary>
        /// <param name="controller">An instance of <see cref="TerminalController" />.</param>
        /// <param name="robotArmModel">The robot arm model.</param>
        /// <param name="parkStationModel">The park station model.</param>
        /// <param name="referenceTool">The tool that is used for the reference procedure (left right arm only).</param>
        public ReferenceToolWorkflow(TerminalController controller, IRobotArmModel robotArmModel, ParkStationModel parkStationModel, IMachineObjectData referenceTool)
            : base(controller)
        {
            // The reference tool may be null; only the arm and park station model are required,
            // and later code checks the tool for null before comparing ids.
            if (robotArmModel == null) { throw new ArgumentNullException("robotArmModel"); }
            if (parkStationModel == null) { throw new ArgumentNullException("parkStationModel"); }

            this.robotArmModel = robotArmModel;
            this.parkStationModel = parkStationModel;
            this.referenceTool = referenceTool;

            this.LoweredToMinRetrHeight = false;
        }

        /// <summary>
        /// Ables to create the pages.
        /// </summary>
        protected override void UpdatePages()
        {
            var controller = this.Controller;
            if (controller != null)
            {
                if (controller.RobotResources.IsDualHeadRobot)
                {
                    // A right arm on a dual head robot gets an extra leading page asking to reset
                    // the X axis, so three pages instead of two.
                    this.totalPageCount = this.robotArmModel.IsRightArm ? 3 : 2;
                    this.UpdatePagesDualHead();
                }
                else
                {
                    this.totalPageCount = 2;  // A reset is only needed for dual head robots
                    this.UpdatePagesLeftHead();
                }
            }
        }

        /// <summary>
        /// Create pages for a robot with one kinematic.
        /// </summary>
        private void UpdatePagesLeftHead()
        {
            var referenceToolScreenView = new ReferenceToolScreenView();
            var referenceToolScreenModel = new ReferenceToolScreenModel(this);
            referenceToolScreenModel.ParkstationModel = this.parkStationModel;
            referenceToolScreenModel.RobotArmModel = this.robotArmModel;
            // PageCount is read before AddPage, so PageCount + 1 is the number of this page; with
            // two pages the titles read 1 of 2 and 2 of 2.
            referenceToolScreenModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, this.totalPageCount);
            this.AddPage(referenceToolScreenView, referenceToolScreenModel);

            var successMessageView = new InstructionScreenViewBase();
            var successMessageModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_TeachWorkflowFinish, TerminalResources.StatusText_ReferenceTool);
            successMessageModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, this.totalPageCount);
            successMessageModel.RobotArmModel = this.robotArmModel;
            this.AddPage(successMessageView, successMessageModel);
        }

        /// <summary>
        /// Create pages for robot with dual kinematic.
        /// </summary>
        private void UpdatePagesDualHead()
        {
            // append a page if right arm is used so that the workflow asks for resetting the x-axis beforehand.
            if (this.robotArmModel.IsRightArm)
            {
                var resetView = new InstructionScreenViewBase();
                // The reset page is added before the calibration and success pages so it is shown
                // first and its title counts from one.
                var resetModel = new ResetXAxisScreenModel(this, TerminalResources.TitleDescription_ResetXAxis, TerminalResources.StatusText_ReferenceTool, string.Format(this.culture, TerminalResources.InfoText_ResetXAxis, this.robotArmModel.GetRobotArm().Name));
                resetModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, this.totalPageCount);
                resetModel.RobotArmModel = this.robotArmModel;
                this.AddPage(resetView, resetModel);
            }

            // The left head pages are appended after the reset page, so their titles continue the
            // numbering, for example 2 of 3 and 3 of 3.
            this.UpdatePagesLeftHead();
        }

        /// <summary>
        /// Query the next navigation step.
        /// </summary>
        /// <returns>Returns the next navigation step.</returns>
        public override NavigateAction NavigateNext()
        {
            var controller = this.Controller;

            // The tool checks run only when the next page is the calibration page; any other step
            // falls through to the base navigation.
            if (this.GetPage(this.ActivePageIndex + 1) is ReferenceToolScreenModel nextReferenceToolScreenModel)
            {
                IScreenView screenView = null;

                // The adapter exists only while a tool is mounted, so the pre-change view below is
                // null when no tool is mounted.
                var adapter = this.robotArmModel.IsToolMounted ? new MountUnmountTeachToolAdapterPageFactory(this, this.robotArmModel, this.robotArmModel.MountedTool) : null;

                // A tool change is needed when no tool is mounted, or when a reference tool was
                // given and the mounted one has another object id; with a null reference tool any
                // mounted tool is accepted.
                if (!this.robotArmModel.IsToolMounted || (this.referenceTool != null && this.referenceTool.ObjectId != this.robotArmModel.MountedTool.ObjectId))
                {
                    screenView = adapter?.CreatePreToolChangeView();
                    if (screenView != null)
                    {
                        var screenModel = adapter.CreatePreToolChangeModel();
                        controller.ActivateDialogScreen(screenView, screenModel);
                        // Returning NoAction keeps the workflow on the current page while the
                        // dialog screen is shown.
                        return NavigateAction.NoAction;
                    }

                    if (controller.RobotResources.IsDualHeadRobot)
                    {
                        if (!this.robotArmModel.IsToolMounted)
                        {
                            var mountModel = new MountUnmountToolPageFactory(this, this.robotArmModel, this.parkStationModel)
                            {
                                Title = nextReferenceToolScreenModel.Title,
                                Activity = MountUnmountTool.Mount,
                                StatusText = TerminalResources.StatusText_ReferenceTool,
                                Tool = this.referenceTool,
                            };
                            controller.ActivateDialogScreen(mountModel.CreateView(), mountModel.CreateModel());
                        }
                        else
                        {
                            // On a dual head robot a wrong tool is first reported, then unmounted;
                            // the reference tool is mounted on a later pass.
                            ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.ReferenceTool_WrongTool, this.robotArmModel.GetRobotArm().Name));

                            var unmountModel = new MountUnmountToolPageFactory(this, this.robotArmModel, this.parkStationModel)
                            {
                                Title = nextReferenceToolScreenModel.Title,
                                Activity = MountUnmountTool.Unmount,
                                StatusText = TerminalResources.StatusText_ReferenceTool,
                            };
                            controller.ActivateDialogScreen(unmountModel.CreateView(), unmountModel.CreateModel());
                        }
                    }
                    else
                    {
                        // The single head path shows the reference tool name, which is left
                        // empty when no reference tool was given.
                        var screen = new ChangeToolScreenModel(TerminalResources.StatusText_ReferenceTool)
                        {
                            Title = nextReferenceToolScreenModel.Title,
                            TitleDescription = string.Format(TerminalResources.TitleDescription_ReferenceTool, this.referenceTool?.Name),
                            InstructionText = this.robotArmModel.IsToolMounted ? TerminalResources.InfoText_ChangeTool : TerminalResources.InfoText_PickTool,
                            Tool = this.referenceTool,
                            RobotArmModel = this.robotArmModel,
                            NextNavigation = ChangeToolScreenModel.WorkflowNavigation.Next,
                            Workflow = this,
                        };
                        controller.ActivateDialogScreen(new ChangeToolScreenView(), screen);
                    }

                    return NavigateAction.NoAction;
                }

                // With the right tool already mounted, a post-change screen from the adapter is
                // shown before moving on, if one exists.
                if (this.robotArmModel.IsToolMounted)
                {
                    adapter = new MountUnmountTeachToolAdapterPageFactory(this, this.robotArmModel, this.robotArmModel.MountedTool);
                    screenView = adapter.CreatePostToolChangeView();
                    if (screenView != null)
                    {
                        var screenModel = adapter.CreatePostToolChangeModel();
                        controller.ActivateDialogScreen(screenView, screenModel);
                        return NavigateAction.NoAction;
                    }
                }
            }

            return base.NavigateNext();
        }

        #region Properties
        /// <summary>
        /// Gets the name.
        /// </summary>
        public override string Name
        {
            get { return "Set Reference Point Workflow"; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts workflow.
        /// </summary>
        /// <returns>Returns true if starting workflow succeeded.</returns>
        protected override bool StartWorkflowInternal()
        {
            TerminalController controller = this.Controller;
            if (controller != null)
            {
                // Maintenance mode must be entered before the arm is locked; if locking fails it
                // is ended again so no half-started state remains.
                if (!controller.StartMaintenanceMode())
                {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }

                if (!controller.LockRoboterResources(new IRobotArmModel[] { this.robotArmModel }))
                {
                    controller.EndMaintenanceMode();
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }

                // Collision avoidance stays overruled until the finally block in
                // CloseWorkflowInternal resets it.
                controller.CollisionAvoidanceOverruled = true;
                foreach (var robot in controller.RobotArmModels)
                {
                    if (robot.IsRightArm)
                    {
                        // The workflow will take care for overruling the brakes
                        // since the controller does not care about it
                        this.checkXAxisLimits = robot.CheckXAxisLimits;
                        // The right arm's previous setting is stored so it can be restored on
                        // close, because the controller does not restore it.
                        robot.CheckXAxisLimits = false;
                    }

                    // A session is started on every arm's executor, not only the locked one; close
                    // ends them on every arm too.
                    controller.GetAppropriateExecutor(robot).StartSession(this.Name);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Closes workflow.
        /// </summary>
        protected override void CloseWorkflowInternal()
        {
            var controller = this.Controller;
            try
            {
                foreach (var robotArmModel in this.Controller.RobotArmModels)
                {
                    // Sessions are ended on all arms, matching StartWorkflowInternal which starts
                    // one per arm.
                    this.Controller.GetAppropriateExecutor(robotArmModel).EndSession();

                    // make sure to restore to brake during this instance
                    // the controller does not care about it
                    if (robotArmModel.IsRightArm)
                    {
                        // Restores the X axis limit check value saved at start.
                        robotArmModel.CheckXAxisLimits = this.checkXAxisLimits;
                    }
                }

                controller.UnlockRoboterResources();
                controller.EndMaintenanceMode();
            }
            finally
            {
                // Runs even if ending sessions or unlocking throws, so the override never outlives
                // the workflow.
                controller.CollisionAvoidanceOverruled = false;
            }
        }
        #endregion
    }
}
