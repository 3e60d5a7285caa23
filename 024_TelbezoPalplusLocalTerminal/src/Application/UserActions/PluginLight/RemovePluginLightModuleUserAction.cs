namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.PluginLight
{
    using System;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Provides a user action for PluginLight to remove the network adapter.
    /// </summary>
    internal class RemovePluginLightModuleUserAction : AbstractUserAction
    {
        #region logging

        private static readonly Logger logger = LogManager.GetLogger(typeof(RemovePluginLightModuleUserAction).FullName);
        #endregion

        #region fields

        /// <summary>
        /// Represents the plugin light adapter input and output tool object.
        /// </summary>
        private readonly PlugInLightMachineObjectBaseData pluginObj;
        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RemovePluginLightModuleUserAction"/> class.
        /// </summary>
        /// <param name="screenModel">
        /// The screen model.
        /// </param>
        public RemovePluginLightModuleUserAction(ModuleScreenModel screenModel, System.Collections.Generic.IEnumerable<string> menuPath)
            : base(TerminalResources.MenuItem_PLL_RemoveNetworkAdapter, menuPath)
        {
            if (screenModel == null) throw new ArgumentNullException("screenModel");

            this.screenModel = screenModel;
            // The adapter data is wrapped once per action instance and read by IsAdapterDisabled.
            this.pluginObj = new PlugInLightMachineObjectBaseData(this.screenModel.MachineObject);
        }

        #endregion constructor

        public override bool HasPermission(AccessLevels role)
        {
            // True when the role has the machine or the basic user flag set; any other role is
            // refused.
            return ((int)role & ((int)AccessLevels.LaboratorySupervisorAndAbove | (int)AccessLevels.LaboratoryAssistant)) > 0;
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

                // Hidden when no adapter is set up, so there is nothing to remove.
                if (this.IsAdapterDisabled)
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

                // Blocked in edit mode and whenever the adapter counts as disabled.
                return !this.screenModel.IsInEditMode && !this.IsAdapterDisabled;
            }
        }

        /// <summary>
        /// Gets the information whether the adapter for the selected serial interface is disabled.
        /// </summary>
        private bool IsAdapterDisabled
        {
            get
            {
                // An Undefined state counts as disabled, whatever the addresses hold.
                if (this.pluginObj.State == PluginLightState.Undefined)
                {
                    return true;
                }

                // Otherwise the adapter counts as set up when either the address or the MAC
                // address is non-empty. Only both empty counts as disabled.
                return string.IsNullOrEmpty(this.pluginObj.AdapterAddress.Value) && string.IsNullOrEmpty(this.pluginObj.AdapterMacAddress.Value);
            }
        }

        /// <summary>
        /// Disconnects the network adapter and reloads the screen.
        /// </summary>
        public override void Execute()
        {
            // Just to be sure we are still logged in 
            var controller = this.screenModel.Controller;
            // The screen is reloaded only after the disconnect returns, so the shown adapter state
            // follows the machine.
            if (controller == null)
            {
                return;
            }

            // Try executing the action
            try
            {
                // Remove the network settings
                controller.MachineServices.MaintenanceService.DisconnectPluginLightAdapter(this.pluginObj.GetReference(), true);

                // Refresh the screen:
                this.screenModel.Reload(true);
            }
            catch (PalException ex)
            {
                // If disconnecting throws a PalException, the reload is skipped and the screen
                // keeps the old adapter data. The error is only logged.
                logger.ErrorException("Operation failed: ", ex);
            }
        }
    }
}
