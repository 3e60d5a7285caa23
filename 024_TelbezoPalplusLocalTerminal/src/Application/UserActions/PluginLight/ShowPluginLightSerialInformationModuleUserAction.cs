namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.PluginLight
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.Application.Workflows.PluginLight;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Provides a user action for the module tool that executes the <see cref="ShowPluginLightSerialInformationWorkflow"/>.
    /// </summary>
    internal class ShowPluginLightSerialInformationModuleUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(ShowPluginLightSerialInformationModuleUserAction).FullName);
        #endregion
        #region fields

        /// <summary>
        /// Represents the pluginLight machine object.
        /// </summary>
        private PlugInLightMachineObjectBaseData pluginObj;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowPluginLightSerialInformationModuleUserAction"/> class.
        /// </summary>
        /// <param name="screenModel">
        /// The screen model.
        /// </param>
        public ShowPluginLightSerialInformationModuleUserAction(ModuleScreenModel screenModel, System.Collections.Generic.IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_PLL_ShowSerialCommunication, menuPath)
        {
            if (screenModel == null) throw new ArgumentNullException("screenModel");

            this.screenModel = screenModel;
            // The adapter data is wrapped once per action instance and read by both IsAvailable
            // and IsExecutable.
            this.pluginObj = new PlugInLightMachineObjectBaseData(this.screenModel.MachineObject);
        }

        #endregion constructor

        public override bool HasPermission(AccessLevels role)
        {
            // True when the role has the basic or the machine user flag set; any other role is
            // refused.
            return (((int)role & ((int)AccessLevels.LaboratoryAssistant | (int)AccessLevels.LaboratorySupervisorAndAbove))) > 0;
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

                // Hidden while the adapter reports no serial information, whether it is null or
                // empty.
                if (string.IsNullOrEmpty(this.pluginObj.AdapterSerialInformation.ValueOrDefault))
                {
                    return false;
                }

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

                // Blocked in edit mode and while the adapter state is Undefined.
                return !this.screenModel.IsInEditMode && this.pluginObj.State != PluginLightState.Undefined;
            }
        }

        /// <summary>
        /// Executes <see cref="ShowPluginLightSerialInformationWorkflow"/>.
        /// </summary>
        public override void Execute()
        {
            // Just to be sure we are still logged in 
            var controller = this.screenModel.Controller;
            if (controller == null)
            {
                return;
            }

            try
            {
                // Start workflow
                var workflow = new ShowPluginLightSerialInformationWorkflow(controller, this.screenModel.MachineObject);
                // The workflow receives the screen's machine object itself, not pluginObj. Only
                // PalException is caught and logged; other exceptions propagate.
                controller.StartWorkflow(workflow);
            }
            catch (PalException ex)
            {
                logger.ErrorException("Operation failed: ", ex);
            }
        }
    }
}
