using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Creates the pages that have the user take the teaching adapter off a tool before it is
    /// changed and put it on after, for tools taught with an adapter; for other tools there is no
    /// page (null).
    /// </summary>
    public class MountUnmountTeachToolAdapterPageFactory
    {
        private readonly ApplicationWorkflowBase workflow;
        private readonly IRobotArmModel robotArmModel;
        private readonly IMachineObjectData tool;

        public MountUnmountTeachToolAdapterPageFactory(ApplicationWorkflowBase workflow, IRobotArmModel robotArmModel, IMachineObjectData tool)
        {
            this.workflow = workflow;
            this.robotArmModel = robotArmModel;
            this.tool = tool;
        }

        /// <summary>
        /// Gets a value indicating whether the tool is taught with the teaching adapter.
        /// </summary>
        public bool UsesTeachingAdapter
        {
            get
            {
                var strategy = tool != null ? tool.ToModelObject<IToolTeachingStrategy>() : null;
                return strategy != null && strategy.UseTeachingAdapter.Value;
            }
        }

        /// <summary>
        /// Gets whether the tool reports its teaching adapter mounted.
        /// </summary>
        public bool IsTeachingAdapterMounted
        {
            get
            {
                var strategy = tool != null ? tool.ToModelObject<IToolTeachingStrategy>() : null;
                return strategy != null && strategy.TeachingAdapterMounted.Value;
            }
        }

        /// <summary>
        /// Before the tool is changed its mounted teaching adapter comes off (null: nothing to do).
        /// </summary>
        public IScreenView CreatePreToolChangeView()
        {
            return UsesTeachingAdapter && IsTeachingAdapterMounted ? new MountUnmountTeachToolAdapterScreenView() : null;
        }

        public IScreenModel CreatePreToolChangeModel()
        {
            return UsesTeachingAdapter && IsTeachingAdapterMounted ? CreateModel(MountUnmountAdapter.Unmount) : null;
        }

        /// <summary>
        /// After the tool is changed the teaching adapter goes on unless it is on already (null:
        /// nothing to do).
        /// </summary>
        public IScreenView CreatePostToolChangeView()
        {
            return UsesTeachingAdapter && !IsTeachingAdapterMounted ? new MountUnmountTeachToolAdapterScreenView() : null;
        }

        public IScreenModel CreatePostToolChangeModel()
        {
            return UsesTeachingAdapter && !IsTeachingAdapterMounted ? CreateModel(MountUnmountAdapter.Mount) : null;
        }

        /// <summary>
        /// Creates the page that mounts or unmounts the adapter.
        /// </summary>
        public MountUnmountTeachToolAdapterScreenModel CreateModel(MountUnmountAdapter action)
        {
            return new MountUnmountTeachToolAdapterScreenModel(workflow, action) { RobotArmModel = robotArmModel };
        }
    }
}
