using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Mounts the teaching adapter on the tool of the robot arm, or unmounts it.
    /// </summary>
    public class MountUnmountTeachAdapterWorkflow : RobotArmWorkflowBase
    {
        public MountUnmountTeachAdapterWorkflow(TerminalController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// Gets or sets whether the adapter goes on or comes off.
        /// </summary>
        public MountUnmountAdapter Action { get; set; }

        public override string Name
        {
            get { return "Mount Unmount Teach Adapter Workflow"; }
        }

        protected override void UpdatePages()
        {
            if (RobotArmModel == null)
            {
                return;
            }

            var factory = new MountUnmountTeachToolAdapterPageFactory(this, RobotArmModel, RobotArmModel.MountedTool);
            var model = factory.CreateModel(Action);
            model.Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 1);
            AddPage(new MountUnmountTeachToolAdapterScreenView(), model);
        }
    }
}
