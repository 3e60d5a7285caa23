/*
 * Two-page workflow for one rack: a page where the needle penetration into the rack's vials is
 * checked, then an instruction page that also gets the rack and closes the check. A null rack is
 * refused at construction. Both pages share the workflow's robot arm model.
 */
using System;
using System.Globalization;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows
{
    /// <summary>
    /// Checks and sets how deep the needle goes into the vials of a rack.
    /// </summary>
    public class CheckNeedlePenetrationWorkflow : RobotArmWorkflowBase
    {
        private readonly Rack rack;

        public CheckNeedlePenetrationWorkflow(TerminalController controller, Rack rack)
            : base(controller)
        {
            if (rack == null)
            {
                throw new ArgumentNullException("rack");
            }

            this.rack = rack;
        }

        public override string Name
        {
            get { return "Check Needle Penetration Workflow"; }
        }

        protected override void UpdatePages()
        {
            // Titles are fixed as 1 of 2 and 2 of 2, because the page count never varies.
            AddPage(new CheckNeedlePenetrationScreenView(), new CheckNeedlePenetrationScreenModel(this, rack)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 2)
            });
            AddPage(new InstructionScreenViewBase(), new CheckNeedlePenetrationInstructionScreenModel(this, TerminalResources.MenuItem_CheckNeedlePenetration, TerminalResources.TitleDescription_CalibrationFinished, rack)
            {
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 2, 2)
            });
        }
    }
}
