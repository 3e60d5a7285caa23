using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Calibrates the selected DeCapper (or DeCappers when DeCappers are on one board).
    /// </summary>
    public class CalibrateDeCapperWorkflow : ApplicationWorkflowBase,
        IAssignRobotResource
    {
        // Holds the MachineObject of DeCapper(s) that should be calibrated.
        private readonly IMachineObjectData[] deCappers;

        // Reference to the robot that executes the commands.
        private IRobotArmModel robotArmModel;
        private readonly System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        private int totalPageCount;
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrateDeCapperWorkflow"/> class.
        /// </summary>
        /// <param name="controller">The main terminal controller.</param>
        /// <param name="deCappers">DeCappers which should be calibrated.</param>
        public CalibrateDeCapperWorkflow(TerminalController controller,IEnumerable<IMachineObjectData> deCappers)
            : base(controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (deCappers == null)
            {
                throw new ArgumentNullException("deCappers");
            }
            // The sequence is copied once, so later changes to the caller's collection do not
            // alter the pages, and the count is fixed.
            this.deCappers = deCappers.ToArray();
        }

        /// <summary>
        /// Sets the robot arm model.
        /// </summary>
        public IRobotArmModel RobotArmModel
        {
            set
            {
                robotArmModel = value;
            }
        }


        /// <summary>
        /// Updates the workflow pages.
        /// </summary>
        protected override void UpdatePages()
        {
            if (Controller != null)
            {
                // One page per DeCapper plus the completion page; three DeCappers give 4, and an
                // empty list still gives the single completion page.
                totalPageCount = deCappers.Count() + 1;
                updatePages();
            }
        }

        /// <summary>
        /// Adds one calibration page per DeCapper and a completion page.
        /// </summary>
        private void updatePages()
        {
            foreach (var deCapper in deCappers)
            {
                var view = new CalibrateDeCapperScreenView();
                var model = new CalibrateDeCapperScreenModel(this, deCapper);
                // The arm is taken as set at this moment; RobotArmModel must be assigned before
                // the pages are built, or every page gets null.
                model.RobotArmModel = this.robotArmModel;
                // PageCount grows with each AddPage, so with two DeCappers the titles run 1 of 3,
                // 2 of 3 and then 3 of 3 on the completion page.
                model.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, PageCount + 1, totalPageCount);
                AddPage(view, model);
            }

            // Screen view (Completion screen instruction) for 
            //the currently active page with connection to button handling
            var nextView = new InstructionScreenViewBase();
            {
                //Gets or sets the properties for the InstructionScreenModel
                var nextModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CalibrationFinished,
                    TerminalResources.StatusText_CalibrateDeCapper);
                //Sets the robot arm model
                nextModel.RobotArmModel = this.robotArmModel;

                // Page count and name
                nextModel.Title = string.Format(this.culture, TerminalResources.Title_WorkflowPage, PageCount + 1, totalPageCount);
                AddPage(nextView, nextModel);
            }
        }

        /// <summary>
        /// Gets the direction of the next navigation.
        /// </summary>
        public override UIFramework.NavigateAction NavigateNext()
        {
            return base.NavigateNext();
        }

        /// <summary>
        /// Gets the name of the workflow.
        /// </summary>
        public override string Name
        {
            get { return "Calibrate DeCapper(s) Workflow"; }
        }

        /// <summary>
        /// Starts the workflow.
        /// </summary>
        protected override bool StartWorkflowInternal()
        {
            // Get the TerminalController. If not, there is nothing to do.
            var controller = Controller;
            if (controller == null)
            {
                return false;
            }
            // Check if the tool (head) is mounted to the robot. This should/could
            // save precious time later, when the user is getting instructions on how to
            // manually mount heads, without knowing that mounting is not neccessary anyway.
            if (!this.robotArmModel.IsToolMounted)
            {
                ScreenHelper.ShowInfoDialog(controller.TerminalShell,
                    controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageNoToolForInstallation));
                return false;
            }

            // Start maintenance mode (Use the main resource)
            if (!controller.StartMaintenanceMode())
            {
                ScreenHelper.ShowInfoDialog(controller.TerminalShell,
                                            controller.DefaultDialogTitle,
                                            ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                return false;
            }

            // Try to start only if we can get resources.
            if (!controller.LockRoboterResources(new[] { this.robotArmModel }))
            {
                // Maintenance mode was entered above, so it is ended here before returning when
                // the lock fails.
                controller.EndMaintenanceMode();
                ScreenHelper.ShowInfoDialog(controller.TerminalShell,
                    controller.DefaultDialogTitle,
                    ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));

                return false;
            }

            // Enter the main session.
            controller.GetAppropriateExecutor(this.robotArmModel).StartSession(Name);

            return true;
        }

        /// <summary>
        /// Closes the workflow.
        /// </summary>
        protected override void CloseWorkflowInternal()
        {
            // End the main session.
            Controller.GetAppropriateExecutor(this.robotArmModel).EndSession();

            //  Unlock the resources
            Controller.UnlockRoboterResources();

            // End maintenance mode (Release the main resource)
            Controller.EndMaintenanceMode();
        }

    }

}
