using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions
{
    /// <summary>
    /// A module screen's option that runs a workflow on the module, with the robot arm the module
    /// belongs to: offered to administrators and service, executable while the machine is idle.
    /// </summary>
    internal abstract class ModuleWorkflowUserAction : AbstractUserAction
    {
        protected ModuleWorkflowUserAction(ModuleScreenModel screenModel, string text, IEnumerable<string> menuPath)
            : base(text, menuPath)
        {
            if (screenModel == null)
            {
                throw new ArgumentNullException("screenModel");
            }

            this.screenModel = screenModel;
        }

        public override bool HasPermission(AccessLevels role)
        {
            return (role & (AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician)) > AccessLevels.None;
        }

        public override bool IsAvailable
        {
            get
            {
                var controller = screenModel.Controller;
                return controller != null && HasPermission(controller.UserRole);
            }
        }

        public override bool IsExecutable
        {
            get
            {
                var controller = screenModel.Controller;
                return controller != null && screenModel.IsMachineIdle() && !screenModel.IsInEditMode;
            }
        }

        public override void Execute()
        {
            var controller = screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            IRobotArmModel robotArmModel;
            if (!TryGetRobotArmModel(out robotArmModel) || robotArmModel == null)
            {
                robotArmModel = controller.DefaultRobotArmModel;
            }

            var workflow = CreateWorkflow(controller, robotArmModel);
            if (workflow != null)
            {
                controller.StartWorkflow(workflow);
            }
        }

        /// <summary>
        /// Creates the workflow for the module and the robot arm (null when there is none).
        /// </summary>
        protected abstract IScreenWorkflow CreateWorkflow(TerminalController controller, IRobotArmModel robotArmModel);
    }
}
