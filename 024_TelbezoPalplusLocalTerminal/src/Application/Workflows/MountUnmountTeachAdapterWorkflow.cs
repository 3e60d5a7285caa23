using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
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
        /// Gets whether the adapter goes on or comes off: off when the arm's tool reports its
        /// teaching adapter mounted, else on.
        /// </summary>
        public MountUnmountAdapter Action
        {
            get
            {
                var tool = RobotArmModel != null ? RobotArmModel.MountedTool : null;
                var strategy = tool != null ? tool.ToModelObject<IToolTeachingStrategy>() : null;
                return strategy != null && strategy.TeachingAdapterMounted.Value ? MountUnmountAdapter.Unmount : MountUnmountAdapter.Mount;
            }
        }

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
