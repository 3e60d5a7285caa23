/*
 * Screen model that edits only the IP address and TCP port stored on a plugin light object, then
 * connects to its adapter. HandleScreenCreated first runs LoadSystemSettings, which fills both
 * InitialNetworkSettings and NetworkSettings from the object and sets CanBeEdited from the user
 * role. The Connect action validates the edited address. If the IP or port differs from the
 * baseline, it saves both on the object through the data service. It then asks the maintenance
 * service to connect and returns to the previous screen with the task closed.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    using System;
    using System.Globalization;
    using System.Net;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.PlugInSystem.Light;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.CustomControls;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Class for SetupPluginLightNetworkScreenModel
    /// </summary>
    public class SetupPluginLightNetworkScreenModel : SetupPluginLightNetworkScreenModelBase
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightNetworkScreenModel).FullName);

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupPluginLightNetworkScreenModel"/> class.
        /// </summary>
        /// <param name="pluginLightObject">
        /// The plugin light object.
        /// </param>
        public SetupPluginLightNetworkScreenModel( IMachineObjectData pluginLightObject )
            : base( pluginLightObject )
        {
            this.InfoText = TerminalResources.InfoText_PLL_EditNetworkConfiguration;

            // The action can be executed only while editing is allowed and no field is in edit
            // mode, so it cannot fire in the middle of entering a value.
            this.SavdAndConnectUserAction = new GenericUserAction
            {
                Name = "Connect",
                Text = TerminalResources.MenuItem_PLL_Connect,
                IsAvailableMethod = () => this.HasRequiredAccessLevel(AccessLevels.ServiceTechnician),
                IsExecutableMethod = () => this.CanBeEdited && !this.IsInEditMode,
                ActionMethod = () => this.SaveNetworkSettingsAndConnect()
            };
        }

        /// <summary>
        /// Gets the SavdAndConnectUserAction
        /// </summary>
        public IUserAction SavdAndConnectUserAction { get; private set; }

        /// <summary>
        /// Gets the status text.
        /// </summary>
        /// <value>
        /// The status text.
        /// </value>
        public override string StatusText
        {
            get
            {
                return TerminalResources.StatusText_PLL_SetupNetworkBase;
            }
        }



        /// <summary>
        /// Handles the ScreenDeactivated event.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        protected override void HandleScreenDeactivated( object sender, System.EventArgs e )
        {
        }

        /// <summary>
        /// Handles the ScreenCreated event.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        protected override void HandleScreenCreated( object sender, System.EventArgs e )
        {
            // Settings are loaded before the default action is chosen, so CanBeEdited is known by
            // the time the action's executability is checked.
            this.LoadSystemSettings();

            // Lets pre-select the 'Connect'-Action item, which saves the changed network settings and connects
            this.DefaultUserAction = this.SavdAndConnectUserAction;
        }

        /// <summary>
        /// Saves the network settings.
        /// </summary>
        private void SaveNetworkSettingsAndConnect()
        {
            var terminalController = this.Controller;
            if (terminalController == null)
            {
                return;
            }

            string dialogTitle = TerminalResources.DialogTitle_PLL_SaveNetworkSettings;

            if ( this.CanBeEdited )
            {
                // Failed validation returns without closing the task, so the screen stays open.
                if ( this.CheckNetworkAddress() == false )
                {
                    return;
                }

                try
                {
                    // Set before the blocking save and connect calls, so the status is visible
                    // while they run.
                    this.InfoText = TerminalResources.InfoText_PLL_TryConnecting;

                    if ( !this.NetworkSettings.IPAddress.Equals( this.InitialNetworkSettings.IPAddress ) ||
                         !this.NetworkSettings.TCPPort.Equals( this.InitialNetworkSettings.TCPPort ) )
                    {
                        logger.Info(
                            CultureInfo.InvariantCulture, "New IP Address: " + this.NetworkSettings.IPAddress.ToString());

                        // The update object receives the new address and port, and the stored MAC
                        // address is cleared whenever these are saved.
                        var updateObject = this.PluginLightObject.CreateUpdateObject();
                        updateObject.AdapterAddress.Value = this.NetworkSettings.IPAddress.ToString();
                        updateObject.AdapterPort.Value = this.NetworkSettings.TCPPort;
                        updateObject.AdapterMacAddress.Value = string.Empty;

                        terminalController.MachineServices.DataService.SaveMachineObject( updateObject );
                    }

                    // The connection is attempted whether or not anything was saved.
                    bool success = terminalController.MachineServices.MaintenanceService.ConnectPluginLightAdapter(this.PluginLightObject.GetReference());

                    if (success == false)
                    {
                        ScreenHelper.ShowErrorDialog(
                            terminalController.TerminalShell,
                            dialogTitle,
                            ModelTranslations.FormatMessage(MessagesKeys.PLL_ConnectPluginLightError, string.Empty));
                    }

                    // An empty property name signals that all properties may have changed.
                    this.OnPropertyChanged(string.Empty);
                }
                catch ( Base.Exceptions.PalException ex )
                {
                    logger.Error( CultureInfo.InvariantCulture, "Error while saving network settings: " + ex.Message );
                    // Unlike the Lantronix screen, a caught PalException shows a generic
                    // save-failed message instead of the exception text.
                    ScreenHelper.ShowErrorDialog(
                        terminalController.TerminalShell, 
                        dialogTitle,
                        ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed));
                }
            }

            // Reached after a read-only screen, a completed attempt or a caught PalException, and
            // returns to the previous screen.
            this.taskStatus.IsClosed = true;
            terminalController.ActivatePreviousScreen(this.taskStatus);
        }

        /// <summary>
        /// Loads the system settings.
        /// </summary>
        private void LoadSystemSettings()
        {
            var terminalController = this.Controller;
            if (terminalController == null)
            {
                // Without a controller, nothing is loaded and CanBeEdited keeps its current value.
                return;
            }

            try
            {
                string address = this.PluginLightObject.AdapterAddress.ValueOrDefault;
                // An empty address falls back to PluginLightConstants.DefaultAdapterAddress; a
                // malformed one makes IPAddress.Parse throw, which the catch below handles.
                this.InitialNetworkSettings.IPAddress = string.IsNullOrEmpty(address) ? PluginLightConstants.DefaultAdapterAddress : IPAddress.Parse(address);
                this.InitialNetworkSettings.TCPPort = this.PluginLightObject.AdapterPort.ValueOrDefault;

                // The edited copy starts equal to the baseline, so an untouched screen skips the
                // save step.
                this.NetworkSettings.IPAddress = this.InitialNetworkSettings.IPAddress;
                this.NetworkSettings.TCPPort = this.InitialNetworkSettings.TCPPort;

                // A bitwise flag test: editing is allowed when the user role includes the
                // ServiceTechnician bit.
                this.CanBeEdited = (terminalController.UserRole & AccessLevels.ServiceTechnician) > 0;
            }
            catch ( Exception ex )
            {
                logger.ErrorException( "Error while reading system settings.", ex );
                // Any read failure disables editing, which also leaves the Connect action not
                // executable.
                this.CanBeEdited = false;
            }
        }
    }
}
