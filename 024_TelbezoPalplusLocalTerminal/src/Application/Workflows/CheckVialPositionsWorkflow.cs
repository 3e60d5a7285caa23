/*
 * Single-page workflow that checks the vial positions of the given target modules, always with the
 * controller's default robot arm model.
 */
using System;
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
    /// Checks the vial positions of the target modules with the default robot arm.
    /// </summary>
    public class CheckVialPositionsWorkflow : RobotArmWorkflowBase
    {
        private readonly List<IMachineObjectData> targets;

        public CheckVialPositionsWorkflow(TerminalController controller, IEnumerable<IMachineObjectData> targets)
            : base(controller)
        {
            if (targets == null)
            {
                throw new ArgumentNullException("targets");
            }

            // The targets are copied into a list at construction, so later changes to the caller's
            // sequence don't reach the page.
            this.targets = targets.ToList();
            // Set here at construction from the controller's default arm model.
            RobotArmModel = controller.DefaultRobotArmModel;
        }

        public override string Name
        {
            get { return "Check Vial Positions Workflow"; }
        }

        protected override void UpdatePages()
        {
            AddPage(new CheckVialPositionsScreenView(), new CheckVialPositionsScreenModel(this)
            {
                Targets = targets,
                RobotArmModel = RobotArmModel,
                Title = string.Format(CultureInfo.CurrentCulture, TerminalResources.Title_WorkflowPage, 1, 1)
            });
        }
    }
}
