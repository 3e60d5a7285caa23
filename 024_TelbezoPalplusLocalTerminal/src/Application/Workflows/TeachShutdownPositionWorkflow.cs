/*
 * Workflow of a single page that teaches the shutdown position of RobotArmModel, titled as page 1
 * of 1.
 */
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Teaches the position the robot arm moves to before the machine shuts down.
    /// </summary>
    public class TeachShutdownPositionWorkflow : RobotArmWorkflowBase
    {
        public TeachShutdownPositionWorkflow(TerminalController controller)
            : base(controller)
        {
        }

        public override string Name
        {
            get { return "Teach Shutdown Position Workflow"; }
        }

        protected override void UpdatePages()
        {
            // The page model receives RobotArmModel's value at the moment pages are built.
            // Assigning the property later does not change the arm this page already holds.
            AddPage(new TeachRobotPositionScreenView(), new TeachRobotPositionScreenModel(this, RobotArmModel, TeachRobotPositionScreenModel.TeachPositions.ShutdownPosition)
            {
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 1),
                TitleDescription = TerminalResources.MenuItem_Shutdown
            });
        }
    }
}
