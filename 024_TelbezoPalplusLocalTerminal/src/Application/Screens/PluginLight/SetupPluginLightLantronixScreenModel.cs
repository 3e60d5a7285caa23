/*
 * Screen model for reviewing and pushing the network configuration of a Lantronix adapter that
 * belongs to a plugin light object. LoadNetworkAdapter copies an adapter's reported values into
 * NetworkSettings and then snapshots them into InitialNetworkSettings as a baseline.
 * SaveUpdateAndConnectNetworkAdapter validates the edited values and compares them with both the
 * plugin light object's stored adapter data and that baseline. If anything differs, it sends an
 * update through the maintenance service. It then attempts a connection and leaves the workflow.
 * NetworkSettings, InitialNetworkSettings, CanBeEdited and taskStatus come from the base class and
 * are shared by all of these steps.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Net;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.PlugInSystem.Light;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.CustomControls;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// Class for SetupPluginLightLantronixScreenModel
    /// </summary>
    public class SetupPluginLightLantronixScreenModel : SetupPluginLightNetworkScreenModelBase
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightNetworkScreenModel).FullName);

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupPluginLightLantronixScreenModel"/> class.
        /// </summary>
        /// <param name="pluginLightObject">
        /// The plugin light object.
        /// </param>
        public SetupPluginLightLantronixScreenModel( IMachineObjectData pluginLightObject )
            : base( pluginLightObject )
        {
            // The info text is set here and again in HandleScreenCreated, so it is reset each time
            // the screen is created.
            this.InfoText = TerminalResources.InfoText_PLL_EditNetworkConfiguration;

            // Offered only at ServiceTechnician access level; it does no navigation of its own and
            // goes back through the base class's back-button handling.
            this.ChooseAdapterUserAction = new GenericUserAction
            {
                Name = "Adapter",
                Text = TerminalResources.MenuItem_PLL_SelectAdapter,
                IsAvailableMethod = () => this.HasRequiredAccessLevel( AccessLevels.ServiceTechnician ),
                IsExecutableMethod = () => true,
                ActionMethod = () => this.GoToChooseAdapter()
            };

            // This action is not yielded by UserActions; it is reached only because
            // HandleScreenCreated makes it the DefaultUserAction.
            this.UpdateAdapterSettingsUserAction = new GenericUserAction
            {
                Name = "Update",
                Text = TerminalResources.MenuItem_PLL_UpdateAdapter,
                IsAvailableMethod = () => this.HasRequiredAccessLevel( AccessLevels.ServiceTechnician ),
                IsExecutableMethod = () => true,
                ActionMethod = () => this.SaveUpdateAndConnectNetworkAdapter()
            };

            // Exit is always available and aborts the whole workflow instead of returning to the
            // previous screen with the task status.
            this.ExitScreenUserAction = new GenericUserAction
            {
                Name = "Exit",
                Text = TerminalResources.MenuItem_Exit,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                ActionMethod = () => this.ExitScreen()
            };
        }

        /// <summary>
        /// Gets the ChooseAdapterAction
        /// </summary>
        public IUserAction ChooseAdapterUserAction { get; private set; }

        /// <summary>
        /// Gets the UpdateAdapterSettingsUserAction
        /// </summary>
        public IUserAction UpdateAdapterSettingsUserAction { get; private set; }

        /// <summary>
        /// Gets the ExitScreenUserAction
        /// </summary>
        public IUserAction ExitScreenUserAction { get; private set; }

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
                return TerminalResources.StatusText_PLL_SetupNetworkLantronix;
            }
        }



        /// <summary>
        /// Gets the user actions
        /// </summary>
        public override IEnumerable<IUserAction> UserActions
        {
            get
            {
                // Only the choose and exit actions are enumerated here; the update action stays
                // reachable as the default action.
                yield return this.ChooseAdapterUserAction;
                yield return this.ExitScreenUserAction;
            }
        }

        /// <summary>
        /// Assigned only in LoadNetworkAdapter and sent as the id of the LantronixAdapterInfo
        /// passed to the update call.
        /// </summary>
        public string AdapterId { get; private set; }

        /// <summary>
        /// Assigned only in LoadNetworkAdapter; the save step compares it with the plugin light
        /// object's Name to decide whether an update is needed.
        /// </summary>
        public string AdapterName { get; private set; }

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
            this.InfoText = TerminalResources.InfoText_PLL_EditNetworkConfiguration;
            // Pre-selects Update, so the default action triggers
            // SaveUpdateAndConnectNetworkAdapter.
            this.DefaultUserAction = this.UpdateAdapterSettingsUserAction;
        }

        private void ExitScreen()
        {
            var terminalController = this.Controller;
            if (terminalController == null)
            {
                return;
            }

            // Ends the workflow directly; taskStatus is neither closed nor handed back here.
            terminalController.AbortWorkflow();
        }

        /// <summary>
        /// Go to Choose Adapter
        /// </summary>
        private void GoToChooseAdapter()
        {
            if ( this.Controller == null )
            {
                return;
            }

            // Leaving through the back-button path returns the user to the step that chose the
            // adapter.
            this.HandleBackButtonPressed();
        }

        /// <summary>
        /// Check network adapter settings and save and connect.
        /// </summary>
        public void SaveUpdateAndConnectNetworkAdapter()
        {
            // The controller is read once into a local, so the null check and every later call use
            // the same instance.
            var terminalController = this.Controller;
            if (terminalController == null)
            {
                return;
            }

            string dialogTitle = TerminalResources.DialogTitle_PLL_SaveNetworkSettings;

            // When editing is not allowed, validation, update and connect are all skipped, and the
            // code only closes the task and returns to the previous screen.
            if ( this.CanBeEdited )
            {
                // Failed validation returns at once without closing taskStatus, so the screen
                // stays open for correction.
                if ( this.CheckNetworkAddress() == false )
                {
                    return;
                }

                try
                {
                    // An update is sent if any value differs from the stored object data (name,
                    // address string, port, MAC) or from the loaded baseline (DHCP, IP, port,
                    // mask, gateway). For example, if the user only switches DHCP from off to on,
                    // the UseDHCP check differs and an update is sent. If the adapter reports a
                    // MAC that differs from the stored one, an update is sent even when nothing
                    // was edited.
                    if ( !object.Equals(this.PluginLightObject.Name, this.AdapterName) ||
                         !object.Equals(this.PluginLightObject.AdapterAddress.ValueOrDefault, this.NetworkSettings.IPAddress.ToString()) ||
                         !object.Equals(this.PluginLightObject.AdapterPort.ValueOrDefault, this.NetworkSettings.TCPPort) ||
                         !object.Equals(this.PluginLightObject.AdapterMacAddress.ValueOrDefault, this.NetworkSettings.MacAddress) ||
                         this.NetworkSettings.UseDHCP != this.InitialNetworkSettings.UseDHCP ||
                         !this.NetworkSettings.IPAddress.Equals( this.InitialNetworkSettings.IPAddress ) ||
                         !this.NetworkSettings.TCPPort.Equals( this.InitialNetworkSettings.TCPPort ) ||
                         !this.NetworkSettings.SubnetMask.Equals( this.InitialNetworkSettings.SubnetMask ) ||
                         !this.NetworkSettings.DefaultGateway.Equals( this.InitialNetworkSettings.DefaultGateway ) )
                    {
                        logger.Info(CultureInfo.InvariantCulture, "Use Network Adapter with IP Address: " + this.NetworkSettings.IPAddress);

                        // The text is set before the blocking service calls, so the view can show
                        // progress.
                        this.InfoText = TerminalResources.InfoText_PLL_UpdateAdapter;

                        // The update carries the adapter id and the five editable fields; the name
                        // and the MAC address are not part of it.
                        terminalController.MachineServices.MaintenanceService.UpdateLantronixAdapter(
                            this.PluginLightObject.GetReference(),
                            new LantronixAdapterInfo( this.AdapterId )
                            {
                                UseDHCP = this.NetworkSettings.UseDHCP,
                                Address = this.NetworkSettings.IPAddress.ToString(),
                                Port = this.NetworkSettings.TCPPort,
                                SubnetMask = this.NetworkSettings.SubnetMask.ToString(),
                                DefaultGateway = this.NetworkSettings.DefaultGateway.ToString()
                            } );

                        // Refreshes the cached plugin light object after the update and before the
                        // connect call uses its reference.
                        this.RefreshPluginLightObject();
                    }

                    // Now try to connect!
                    this.InfoText = TerminalResources.InfoText_PLL_TryConnecting;

                    // The connection is attempted whether or not an update was sent.
                    bool success = terminalController.MachineServices.MaintenanceService.ConnectPluginLightAdapter( this.PluginLightObject.GetReference() );
                    // A failed connect only shows an error dialog; the code still goes on to close
                    // the task and abort the workflow.
                    if (success == false)
                    {
                        ScreenHelper.ShowErrorDialog(
                            terminalController.TerminalShell,
                            dialogTitle,
                            ModelTranslations.FormatMessage(MessagesKeys.PLL_ConnectPluginLightError, string.Empty));
                    }

                    // An empty property name signals that all properties may have changed.
                    this.OnPropertyChanged(string.Empty);

                    this.taskStatus.IsClosed = true;

                    terminalController.AbortWorkflow();
                }
                catch ( Base.Exceptions.PalException ex )
                {
                    // Only PalException is caught here; its message is logged and shown as is, and
                    // execution then continues to the closing steps below.
                    logger.Error( CultureInfo.InvariantCulture, "Error while saving network settings: " + ex.Message );
                    ScreenHelper.ShowErrorDialog( terminalController.TerminalShell, dialogTitle, ex.Message );
                }
            }

            // Reached after a read-only screen, a completed attempt or a caught PalException, and
            // hands the closed task back to the previous screen.
            this.taskStatus.IsClosed = true;
            terminalController.ActivatePreviousScreen(this.taskStatus);
        }

        /// <summary>
        /// On success, NetworkSettings holds the adapter's values and InitialNetworkSettings holds
        /// an identical copy that serves as the baseline for change detection.
        /// </summary>
        public void LoadNetworkAdapter( LantronixAdapterInfo adapterInfo )
        {
            try
            {
                this.AdapterId = adapterInfo.AdapterId;
                this.AdapterName = adapterInfo.Name;

                this.NetworkSettings.UseDHCP = adapterInfo.UseDHCP;

                // A null or empty address leaves the current IP unchanged. A malformed one makes
                // IPAddress.Parse throw, which ends in the catch below.
                if (!string.IsNullOrEmpty(adapterInfo.Address))
                {
                    this.NetworkSettings.IPAddress = IPAddress.Parse(adapterInfo.Address);
                }

                this.NetworkSettings.TCPPort = adapterInfo.Port;

                // The same empty-string rule applies to the subnet mask and the default gateway.
                if (!string.IsNullOrEmpty(adapterInfo.SubnetMask))
                {
                    this.NetworkSettings.SubnetMask = IPAddress.Parse(adapterInfo.SubnetMask);
                }

                if( !string.IsNullOrEmpty( adapterInfo.DefaultGateway ) )
                {
                    this.NetworkSettings.DefaultGateway = IPAddress.Parse( adapterInfo.DefaultGateway );
                }

                this.NetworkSettings.MacAddress = adapterInfo.MacAddress;

                // The baseline is copied only after every field has been read, so a parse failure
                // above leaves the previous baseline in place.
                this.InitialNetworkSettings.UseDHCP = this.NetworkSettings.UseDHCP;
                this.InitialNetworkSettings.IPAddress = this.NetworkSettings.IPAddress;
                this.InitialNetworkSettings.TCPPort = this.NetworkSettings.TCPPort;
                this.InitialNetworkSettings.SubnetMask = this.NetworkSettings.SubnetMask;
                this.InitialNetworkSettings.DefaultGateway = this.NetworkSettings.DefaultGateway;
                this.InitialNetworkSettings.MacAddress = this.NetworkSettings.MacAddress;
            }
            catch ( Exception ex )
            {
                logger.ErrorException( "Error while loading NetworkAdapter information!", ex );
                // Any failure disables editing, so saving skips validation, update and connect.
                // Fields assigned before the failure keep their new values.
                this.CanBeEdited = false;
            }
        }



    }
}
