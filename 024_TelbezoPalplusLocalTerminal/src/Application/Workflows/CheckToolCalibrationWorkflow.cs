/*
 * Builds one calibration check page per tool and a closing page, numbering each against the total.
 * The tools come from Tools when it is set, otherwise from the arm model's mounted tool, otherwise
 * the list is empty. Each tool page also gets the controller's park station model.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Checks the calibration of tools on the robot arm: one page per tool (the mounted tool unless
    /// tools are given), then a final page.
    /// </summary>
    public class CheckToolCalibrationWorkflow : RobotArmWorkflowBase
    {
        public CheckToolCalibrationWorkflow(TerminalController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// Gets or sets the tools to check.
        /// </summary>
        public IEnumerable<IMachineObjectData> Tools { get; set; }

        public override string Name
        {
            get { return "Check Tool Calibration Workflow"; }
        }

        protected override void UpdatePages()
        {
            // A non-null but empty Tools gives only the closing page, and the mounted tool is then
            // ignored. Example: with no Tools and a tool mounted, the pages are 1 of 2 and 2 of 2.
            var tools = (Tools ?? (RobotArmModel != null && RobotArmModel.IsToolMounted ? new[] { RobotArmModel.MountedTool } : new IMachineObjectData[0])).ToList();
            int pageCount = tools.Count + 1;
            foreach (var tool in tools)
            {
                AddPage(new SimpleScreenView(), new CheckToolCalibrationScreenModel(this)
                {
                    MachineObject = tool,
                    RobotArmModel = RobotArmModel,
                    ParkstationModel = Controller.ParkStationModel,
                    Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, PageCount + 1, pageCount)
                });
            }

            AddPage(new InstructionScreenViewBase(), new InstructionScreenModelBase(this, TerminalResources.TitleDescription_WorkflowFinish, TerminalResources.StatusText_CheckToolCalibration)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, pageCount, pageCount)
            });
        }
    }
}
