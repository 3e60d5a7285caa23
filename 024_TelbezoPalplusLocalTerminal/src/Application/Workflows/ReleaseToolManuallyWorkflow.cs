/*
 * Unmounts a tool from an RTC robot arm by hand. UpdatePages builds two pages, an unmount screen
 * and a completion instruction, but only when the arm is an RTC model with a tool detected.
 * StartWorkflowInternal enters maintenance mode, locks the arm, overrules collision avoidance,
 * switches off X-axis limit checks on a right arm and opens an executor session.
 * CloseWorkflowInternal undoes these steps in reverse, and restores the saved limit flag and
 * collision avoidance inside a finally block.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Releases head manually
    /// </summary>
    public class ReleaseToolManuallyWorkflow : ApplicationWorkflowBase
    {
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;
        private readonly ParkStationModel _parkStationModel;
        private readonly IRobotArmModel _robotArmModel;
        private int _totalPageCount;
        /// <summary>
        /// Holds the right arm's CheckXAxisLimits value from before the workflow started, so it can
        /// be written back on close; it stays true unless StartWorkflowInternal saved the arm's own
        /// value.
        /// </summary>
        private bool _checkXAxisLimitsRightHead = true;

        /// <summary>
        /// Initializes a new instance of the ReleaseToolManuallyWorkflow class.
        /// </summary>
        /// <param name="controller">The main terminal controller.</param>
        /// <param name="robotArmModel">Model for RobotArm which has the Tool.</param>
        /// <param name="parkStationModel">Model for ParkStation.</param>
        public ReleaseToolManuallyWorkflow(TerminalController controller, IRobotArmModel robotArmModel,
            ParkStationModel parkStationModel)
            : base(controller)
        {
            // The arm and park station must both be non-null, because every later step reads them
            // without further checks.
            if (robotArmModel == null)
            {
                throw new ArgumentNullException("robotArmModel");
            }

            if (parkStationModel == null)
            {
                throw new ArgumentNullException("parkStationModel");
            }

            _parkStationModel = parkStationModel;
            _robotArmModel = robotArmModel;
        }

        /// <summary>
        /// Is it a subworkflow of RTC?
        /// </summary>
        public bool IsCommissioningTask
        {
            get { return true; }
        }

        /// <summary>
        /// Updates the workflow pages
        /// </summary>
        protected override void UpdatePages()
        {
            // Pages are built only for an IRobotArmRtcModel; any other arm leaves the workflow
            // with no pages at all.
            if (_robotArmModel is IRobotArmRtcModel == false)
            {
                return;
            }

            // If no tool is detected, a warning is shown and no pages are added.
            if (_robotArmModel.IsToolAnyhowMounted == false)
            {
                ScreenHelper.ShowWarningDialog(Controller.TerminalShell, Controller.DefaultDialogTitle,
                    TerminalResources.DialogText_NoToolDetected);
                return;
            }

            // One unmount page plus one completion page; this count is the second number in each
            // page title.
            _totalPageCount = 2;
            CreatePagesRobotArmRtcWithTool();
        }

        /// <summary>
        /// Backward navigation is switched off for every page of this workflow.
        /// </summary>
        public override bool CanActivatePreviousPage
        {
            get { return false; }
        }

        /// <summary>
        /// Name of workflow.
        /// </summary>
        public override string Name
        {
            get { return "Release Tool Manually Workflow"; }
        }

        /// <summary>
        /// Starts the release head manually workflow and prepare robo instruction.
        /// Set maintenanceMode on and lock robot resources.
        /// </summary>
        protected override bool StartWorkflowInternal()
        {
            // Maintenance mode is entered before the lock is taken; if locking fails, maintenance
            // mode is ended again before returning, so a failed start holds neither.
            if (!Controller.StartMaintenanceMode())
            {
                ScreenHelper.ShowInfoDialog(Controller.TerminalShell,
                    Controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));

                return false;
            }

            if (!Controller.LockRoboterResources(new[]
            {
                _robotArmModel
            }))
            {
                Controller.EndMaintenanceMode();
                ScreenHelper.ShowInfoDialog(Controller.TerminalShell,
                    Controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));

                return false;
            }

            // Both of these changes are undone in the finally block of CloseWorkflowInternal.
            Controller.CollisionAvoidanceOverruled = true;
            if (_robotArmModel.IsRightArm)
            {
                // The current value is saved before it is cleared, so close restores what the arm
                // had rather than a fixed value.
                _checkXAxisLimitsRightHead = _robotArmModel.CheckXAxisLimits;
                _robotArmModel.CheckXAxisLimits = false;
            }

            // The executor session is labelled with this workflow's Name.
            Controller.GetAppropriateExecutor(_robotArmModel).StartSession(Name);

            return true;
        }

        /// <summary>
        /// Closes the release head manually workflow. and enable collisionAvoidance
        /// </summary>
        protected override void CloseWorkflowInternal()
        {
            // The session is ended, the resources unlocked and maintenance mode left, which is the
            // reverse of the start order.
            try
            {
                Controller.GetAppropriateExecutor(_robotArmModel).EndSession();
                Controller.UnlockRoboterResources();
                Controller.EndMaintenanceMode();
            }
            finally
            {
                // Because this runs in finally, the limit flag and collision avoidance are
                // restored even if ending the session, unlocking or leaving maintenance mode
                // throws.
                if (_robotArmModel.IsRightArm)
                {
                    _robotArmModel.CheckXAxisLimits = _checkXAxisLimitsRightHead;
                }

                Controller.CollisionAvoidanceOverruled = false;
            }
        }

        private void CreatePagesRobotArmRtcWithTool()
        {
            // Show the status screen for the RobotArmRtc
            var view = new MountUnmountToolScreenView();
            var model = new MountUnmountToolScreenModel(this,
                TerminalResources.TitleText_ReleaseToolManually, TerminalResources.TitleDescription_UnmountTool);
            // PageCount + 1 gives this page's number, so the titles read 1 of 2 here and 2 of 2 on
            // the completion page.
            model.Title = string.Format(_culture, TerminalResources.Title_WorkflowPage, PageCount + 1, _totalPageCount);
            model.RobotArmModel = _robotArmModel;
            // The unmount screen receives the park station model as well as the arm.
            model.ParkstationModel = _parkStationModel;
            AddPage(view, model);

            var instructionView = new InstructionScreenViewBase();
            var instructionModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_ReleaseToolManuallyFinished,
                TerminalResources.TitleText_ReleaseToolManually);
            instructionModel.Title = string.Format(_culture, TerminalResources.Title_WorkflowPage, PageCount + 1, _totalPageCount);
            instructionModel.RobotArmModel = _robotArmModel;
            AddPage(instructionView, instructionModel);
        }
    }
}
