/*
 * Guides an operator through replacing the needle on a robot tool in three pages: removing the
 * needle, mounting the new one, and a closing page. UpdatePages builds the pages, and every page
 * shares the controller's default robot arm model. StartWorkflowInternal first enters maintenance
 * mode, then locks that arm, then opens an executor session named after the workflow.
 * CloseWorkflowInternal undoes these steps in reverse order.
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
    public class MaintainToolNeedleWorkflow : ApplicationWorkflowBase
    {
        /// <summary>
        /// Read once at construction, so page titles use the culture that was current when the
        /// workflow was created, not when the pages are rebuilt.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public MaintainToolNeedleWorkflow(TerminalController controller) : base(controller)
        {
            // The base constructor has already run with this argument by the time this check
            // throws.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
        }

        /// <summary>
        /// Denominator of every page title; it must equal the number of AddPage calls in
        /// UpdatePages, or the titles show a wrong total.
        /// </summary>
        private Int32 totalPageCount;
        protected override void UpdatePages()
        {
            TerminalController controller = Controller;
            IRobotArmModel roboterModel = controller.DefaultRobotArmModel;

            // Set before any page is built because each title is formatted with it; change it
            // whenever a page block is added or removed below.
            totalPageCount = 3;

            {
                IllustratedInstructionScreenView viewModel = new IllustratedInstructionScreenView();
				RemoveNeedleScreenModel screenModel = new RemoveNeedleScreenModel(this, TerminalResources.StatusText_ChangeNeedle, TerminalResources.TitleDescription_ReplaceNeedle);
                screenModel.RobotArmModel = roboterModel;
                // PageCount is read before AddPage, so this page's number is one more than the
                // number of pages already added.
                screenModel.Title = String.Format(culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, totalPageCount);
                AddPage(viewModel, screenModel);
            }

            {
                IllustratedInstructionScreenView viewModel = new IllustratedInstructionScreenView();
				MountNeedleScreenModel screenModel = new MountNeedleScreenModel(this, TerminalResources.StatusText_ChangeNeedle, TerminalResources.TitleDescription_ReplaceNeedle);
                screenModel.RobotArmModel = roboterModel;
                screenModel.Title = String.Format(culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, totalPageCount);
                screenModel.InfoText = TerminalResources.InfoText_FixNeedleToolNdl;
                screenModel.Illustration = controller.ImageLocator.GetImageByName("MaintainNeedleMount");
                AddPage(viewModel, screenModel);
            }

            {
                InstructionScreenViewBase viewModel = new InstructionScreenViewBase();
                InstructionScreenModelBase screenModel = new InstructionScreenModelBase(this, TerminalResources.TitleDescription_WorkflowFinish, TerminalResources.StatusText_ChangeNeedle);
                screenModel.Title = String.Format(culture, TerminalResources.Title_WorkflowPage, this.PageCount + 1, totalPageCount);
                screenModel.RobotArmModel = roboterModel;
                AddPage(viewModel, screenModel);
            }
        }

        #region Implementation of ApplicationWorkflowBase

        /// <summary>
        /// Also passed to StartSession as the session name.
        /// </summary>
        public override String Name
        {
            get
            {
                return "Maintain Tool with Needle Workflow";
            }
        }

        protected override Boolean StartWorkflowInternal()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                IRobotArmModel roboterModel = controller.DefaultRobotArmModel;
                // Maintenance mode is entered before locking; if it cannot be entered, the robot
                // is reported busy and nothing is locked.
                if (!controller.StartMaintenanceMode())
                {
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }

                // If the lock is refused, maintenance mode is ended again, so a failed start
                // leaves neither the mode nor a lock active.
                if (!controller.LockRoboterResources(new[] { roboterModel }))
                {
                    controller.EndMaintenanceMode();
                    ScreenHelper.ShowInfoDialog(controller.TerminalShell, controller.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                    return false;
                }

                // The session is opened only after both the mode and the lock have succeeded.
                controller.GetAppropriateExecutor(roboterModel).StartSession(Name);
                return true;
            }
            // Without a controller, nothing is started and the workflow reports failure.
            return false;
        }

        /// <summary>
        /// Reverses StartWorkflowInternal: the session ends first, then the lock is released, and
        /// maintenance mode is left last.
        /// </summary>
        protected override void CloseWorkflowInternal()
        {
            TerminalController controller = Controller;
            if (controller != null)
            {
                controller.GetAppropriateExecutor(controller.DefaultRobotArmModel).EndSession();
                controller.UnlockRoboterResources();
                controller.EndMaintenanceMode();
            }
        }

        #endregion
    }
}
