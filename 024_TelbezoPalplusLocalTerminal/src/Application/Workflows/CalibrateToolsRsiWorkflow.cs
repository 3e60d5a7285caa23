using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Calibrates tools on the robot arm: one calibration page per tool (the tools of the park
    /// stations that are to be calibrated, unless tools are given), then a final page.
    /// </summary>
    public class CalibrateToolsRsiWorkflow : RobotArmWorkflowBase
    {
        public CalibrateToolsRsiWorkflow(TerminalController controller, IRobotArmModel robotArmModel)
            : base(controller)
        {
            RobotArmModel = robotArmModel;
        }

        /// <summary>
        /// Gets or sets the tools to calibrate.
        /// </summary>
        public IEnumerable<IMachineObjectData> Tools { get; set; }

        public override string Name
        {
            get { return "Calibrate Tools Workflow"; }
        }

        protected override void UpdatePages()
        {
            var tools = (Tools ?? Controller.ParkStationModel.GetToolsToBeCalibrated(RobotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead)).ToList();
            int pageCount = tools.Count + 1;
            foreach (var tool in tools)
            {
                AddPage(new SimpleScreenView(), new CalibrateToolScreenModel(this, tool)
                {
                    RobotArmModel = RobotArmModel,
                    Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, PageCount + 1, pageCount)
                });
            }

            AddPage(new InstructionScreenViewBase(), new InstructionScreenModelBase(this, TerminalResources.TitleDescription_CalibrationFinished, TerminalResources.StatusText_CalibrateTools)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, pageCount, pageCount)
            });
        }
    }
}
