/*
 * Builds the view and model of the page that mounts or unmounts a tool for a workflow. The
 * workflow, arm model and park station model are fixed at construction. Title, Activity,
 * StatusText and Tool are only read by CreateModel, so they must be set before it is called. Each
 * call to either method returns a new object.
 */
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Creates the page that has the user mount a tool on the robot arm, or unmount it.
    /// </summary>
    public class MountUnmountToolPageFactory
    {
        private readonly ApplicationWorkflowBase workflow;
        private readonly IRobotArmModel robotArmModel;
        private readonly ParkStationModel parkStationModel;

        public MountUnmountToolPageFactory(ApplicationWorkflowBase workflow, IRobotArmModel robotArmModel, ParkStationModel parkStationModel)
        {
            this.workflow = workflow;
            this.robotArmModel = robotArmModel;
            this.parkStationModel = parkStationModel;
        }

        public string Title { get; set; }

        public MountUnmountTool Activity { get; set; }

        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets the tool to mount (any tool when null).
        /// </summary>
        public IMachineObjectData Tool { get; set; }

        public IScreenView CreateView()
        {
            return new MountUnmountToolScreenView();
        }

        public IScreenModel CreateModel()
        {
            // Only Unmount gets the unmount description; any other Activity value gets the mount
            // one.
            string titleDescription = Activity == MountUnmountTool.Unmount ? TerminalResources.TitleDescription_UnmountTool : TerminalResources.TitleDescription_MountTool;
            // A null StatusText is passed as an empty string.
            return new MountUnmountToolScreenModel(workflow, StatusText ?? string.Empty, titleDescription)
            {
                Title = Title,
                RobotArmModel = robotArmModel,
                ParkstationModel = parkStationModel,
                Tool = Tool
            };
        }
    }
}
