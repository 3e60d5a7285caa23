namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.PluginLight
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Workflows.PluginLight;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Provides a user action for the module tool to execute the <see cref="SetupPluginLightLantronixWorkflow"/>.
    /// </summary>
    internal class SetupPluginLightLantronixModuleUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightLantronixModuleUserAction).FullName);
        #endregion
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupPluginLightLantronixModuleUserAction"/> class.
        /// </summary>
        /// <param name="screenModel">
        /// The screen model.
        /// </param>
        public SetupPluginLightLantronixModuleUserAction(ModuleScreenModel screenModel, System.Collections.Generic.IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_PLL_SetupNetworkAdapter, menuPath)
        {
            if (screenModel == null) throw new ArgumentNullException("screenModel");

            // No adapter data is read here; the workflow gets the machine object only when Execute
            // runs.
            this.screenModel = screenModel;
        }

        #endregion constructor

        public override bool HasPermission(AccessLevels role)
        {
            // True when the role has the machine or the basic user flag set; any other role is
            // refused.
            return (((int)role & ((int)AccessLevels.LaboratorySupervisorAndAbove | (int)AccessLevels.LaboratoryAssistant))) > 0;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// Once this is <c>true</c>, it is guaranteed that the action can be executed.
        /// This carries <see cref="AbstractUserAction.IsExecutable"/> on.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        public override bool IsAvailable
        {
            get
            {
                var controller = this.screenModel.Controller;
                if (controller == null)
                {
                    return false;
                }
                
                // Unlike the show and remove actions, setup is offered regardless of adapter
                // state, so it also works for an adapter with no configuration.
                return this.HasPermission(controller.UserRole);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this action can be executed or not.
        /// Execution means that <see cref="Execute"/> is invoked eventually.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is executable; otherwise, <c>false</c>.
        /// </value>
        public override bool IsExecutable
        {
            get
            {
                if (this.screenModel.Controller == null)
                {
                    return false;
                }

                // Only edit mode blocks it.
                return !this.screenModel.IsInEditMode;
            }
        }

        /// <summary>
        /// Executes <see cref="SetupPluginLightLantronixWorkflow"/>.
        /// </summary>
        public override void Execute()
        {
            // Just to be sure we are still logged in 
            var controller = this.screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            // Try executing the action
            try
            {
                // Start the workflow
                var workflow = new SetupPluginLightLantronixWorkflow(controller, this.screenModel.MachineObject);
                // Only PalException from creating or starting the workflow is caught and logged;
                // other exceptions propagate.
                controller.StartWorkflow(workflow);
            }
            catch (PalException ex)
            {
                logger.ErrorException("Operation failed: ", ex);
            }
        }
    }
}
