/*
 * Single-page workflow that shows the tool-or-syringe change screen, with the change-syringe text
 * for both of its texts, bound to the workflow's robot arm model.
 */
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Guides the change of the syringe of the tool mounted on the robot arm.
    /// </summary>
    public class ChangeSyringeWorkflow : RobotArmWorkflowBase
    {
        public ChangeSyringeWorkflow(TerminalController controller)
            : base(controller)
        {
        }

        public override string Name
        {
            get { return "Change Syringe Workflow"; }
        }

        protected override void UpdatePages()
        {
            // The model gets whatever RobotArmModel holds when the pages are built.
            var model = new ChangeToolOrSyringeScreenModel(this, TerminalResources.MenuItem_ChangeSyringe, TerminalResources.MenuItem_ChangeSyringe)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 1)
            };
            AddPage(new ChangeToolOrSyringeScreenView(), model);
        }
    }
}
