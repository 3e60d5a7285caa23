/*
 * Lists the network adapters found for one plugin-light object and lets the user either use an
 * adapter (store its address, port and MAC on the object, then connect) or move on to configure
 * it. On first activation the screen builds its four user actions and starts a background search.
 * A continuation on the UI synchronization context then raises the list-changed notification, sets
 * the instruction text and picks the default action. The methods share the adapter list, the
 * mapped adapter, the display mode, the selected item and two flags that gate whether Use and
 * Configure can run. The mode starts as Current, the enum's zero value, and switches to
 * AllDiscovered when no found adapter has the object's stored MAC, when the search throws, or when
 * the user asks to see all adapters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    public class AvailableLantronixAdaptersScreenModel : PluginLightScreenModelBase
    {
        #region Fields
        /// <summary>
        /// The logger name is the class's short type name, without its namespace.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(AvailableLantronixAdaptersScreenModel).Name);
        
        /// <summary>
        /// Property-change names passed to OnPropertyChanged; the view uses them to tell a list
        /// refresh apart from an instruction-text change.
        /// </summary>
        public const string AdapterListChanged = "AdapterListChanged";

        public const string InfoTextChanged = "InfoTextChanged";

        /// <summary>
        /// Filled only by GetAvailableLantronixAdapters, which clears it and refills it from the
        /// maintenance service after each new search.
        /// </summary>
        private readonly List<LantronixAdapterInfo> _adapters = new List<LantronixAdapterInfo>();
        private readonly List<LocalTerminal.UIFramework.IUserAction> _userActions = new List<LocalTerminal.UIFramework.IUserAction>();

        /// <summary>
        /// The found adapter whose MAC equals the MAC stored on the plugin-light object, or null
        /// when none matches.
        /// </summary>
        private LantronixAdapterInfo _currentMappedAdapter;
        private LantronixAdapterInfo _selectedItem;
        private string _infoText;
        private AdapterDisplayMode _mode;

        /// <summary>
        /// Both flags start true, so Use and Configure can run whenever adapters exist until
        /// UpdateDefaultAction first recomputes them.
        /// </summary>
        private bool _selectedItemHasAdapterUsageFunctions = true;
        private bool _selectedItemHasAdapterConfigureFunctions = true;
        #endregion

        public override string StatusText
        {
            get { return TerminalResources.StatusText_PLL_LantronixAdapters; }
        }

        public AvailableLantronixAdaptersScreenModel(IMachineObjectData pluginLightObject)
            : base(pluginLightObject)
        {
            // Each action's availability and executability are lambdas, so they read the live
            // access level, adapter count, flags and mode each time the framework asks.
            ConfigureAdapterUserAction = new LocalTerminal.UIFramework.GenericUserAction
            {
                Name = "Configure",
                Text = TerminalResources.MenuItem_PLL_ConfigAdapter,
                IsAvailableMethod = () => HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor),
                IsExecutableMethod = () => _adapters.Count > 0 && _selectedItemHasAdapterConfigureFunctions,
                ActionMethod = () => ConfigureAdapter()
            };

            UseAdapterUserAction = new LocalTerminal.UIFramework.GenericUserAction
            {
                Name = "Use",
                Text = TerminalResources.MenuItem_PLL_UseAdapter,
                IsAvailableMethod = () => HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor),
                IsExecutableMethod = () => _adapters.Count > 0 && _selectedItemHasAdapterUsageFunctions,
                ActionMethod = () => UseAdapter()
            };

            // Offered only in Current mode, because once every discovered adapter is shown there
            // is nothing more to reveal.
            DiscoverAllAdapterUserAction = new LocalTerminal.UIFramework.GenericUserAction
            {
                Name = "Discover",
                Text = TerminalResources.MenuItem_PLL_ShowAllAdapters,
                IsAvailableMethod = () => (HasRequiredAccessLevel(AccessLevels.LaboratorySupervisor) && (_mode == AdapterDisplayMode.Current)),
                IsExecutableMethod = () => true,
                ActionMethod = () => DiscoverAllAdapters()
            };

            ExitScreenUserAction = new LocalTerminal.UIFramework.GenericUserAction
            {
                Name = "Exit",
                Text = TerminalResources.MenuItem_Exit,
                IsAvailableMethod = () => true,
                IsExecutableMethod = () => true,
                ActionMethod = () => ExitScreen()
            };
        }

        public string InfoText
        {
            get
            {
                return _infoText;
            }
            set
            {
                // The notification is raised on every assignment, even when the text does not
                // change.
                _infoText = value;
                OnPropertyChanged(InfoTextChanged);
            }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            // This runs on every activation, so a view reattached to this model receives the
            // current text again.
            OnPropertyChanged(InfoTextChanged);

            // The empty list marks the first activation, so the actions are added and the search
            // is started only once; later activations just re-announce the text and the actions.
            if(_userActions.Count == 0)
            {
                _userActions.Clear();
                _userActions.Add(UseAdapterUserAction);
                _userActions.Add(ConfigureAdapterUserAction);
                _userActions.Add(DiscoverAllAdapterUserAction);
                _userActions.Add(ExitScreenUserAction);

                DefaultUserAction = ExitScreenUserAction;

                // A true argument makes the background task query the service; DiscoverAllAdapters
                // passes false and only redisplays what is already loaded.
                SearchAndDisplayAdapters(true);
            }

            OnActionsChanged(LocalTerminal.UIFramework.ScreenEventArgs.Empty);
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        public override IEnumerable<LocalTerminal.UIFramework.IUserAction> UserActions
        {
            get
            {
                return _userActions;
            }
        }

        /// <summary>
        /// This is a lazy iterator, so each enumeration re-reads the mode, the mapped adapter and
        /// the list as they are at that moment.
        /// </summary>
        public IEnumerable<LantronixAdapterInfo> LantronixAdaptersInfos
        {
            get
            {
                // In Current mode the mapped adapter is yielded alone, so it is the only one
                // displayed.
                if ((this.DisplayMode == AdapterDisplayMode.Current) && (_currentMappedAdapter != null))
                {
                    yield return _currentMappedAdapter;
                    yield break;
                }

                // Reached in AllDiscovered mode, or in Current mode when no adapter is mapped; in
                // both cases every found adapter is yielded.
                foreach (LantronixAdapterInfo adapterInfo in this._adapters)
                    yield return adapterInfo;
            }
        }

        public LocalTerminal.UIFramework.IUserAction ConfigureAdapterUserAction
        {
            get;
            private set;
        }

        public LocalTerminal.UIFramework.IUserAction UseAdapterUserAction
        {
            get;
            private set;
        }

        public LocalTerminal.UIFramework.IUserAction DiscoverAllAdapterUserAction
        {
            get;
            private set;
        }

        public LocalTerminal.UIFramework.IUserAction ExitScreenUserAction
        {
            get;
            private set;
        }

        public LantronixAdapterInfo SelectedItem
        {
            get
            {
                return _selectedItem;
            }
        }

        internal AdapterDisplayMode DisplayMode
        {
            get
            {
                return _mode;
            }
        }

        public LantronixAdapterInfo CurrentMappedAdapter
        {
            get
            {
                return _currentMappedAdapter;
            }
        }

        /// <summary>
        /// This treats AccessLevels as flags: the check passes when the user's role shares at least
        /// one bit with the required level. With no controller it returns false, which hides the
        /// access-guarded actions.
        /// </summary>
        private bool HasRequiredAccessLevel(AccessLevels requiredRole)
        {
            var controller = this.Controller;
            if (controller == null) return false;

            return (controller.UserRole & requiredRole) > 0;
        }

        private void UpdateChooseAdapterInstructionText() 
        {
            // This is checked in the same order as the list getter. A mapped adapter shown alone
            // gets the current-adapter text, a non-empty list gets the choose text with the
            // object's name, and an empty list gets the no-adapter text.
            if ((CurrentMappedAdapter != null) && (DisplayMode == AdapterDisplayMode.Current))
            {
                this.InfoText = TerminalResources.InfoText_PLL_CurrentAdapter;
            }
            else if (_adapters.Count > 0)
            {
                this.InfoText = string.Format(TerminalResources.InfoText_PLL_ChooseAdapter, PluginLightObject.Name);
            }
            else
            {
                this.InfoText = TerminalResources.InfoText_PLL_NoAdapter;
            }
        }

        /// <summary>
        /// This resets both flags first, so every path leaves them consistent with the current
        /// selection. It then sets the default action and raises OnActionsChanged, which makes the
        /// view re-query availability and executability.
        /// </summary>
        private void UpdateDefaultAction()
        {
            _selectedItemHasAdapterUsageFunctions = false;
            _selectedItemHasAdapterConfigureFunctions = false;

            if (LantronixAdaptersInfos.Any() && (_selectedItem != null))
            {
                _selectedItemHasAdapterUsageFunctions = true;
                _selectedItemHasAdapterConfigureFunctions = true;

                // If another plugin already holds this adapter by MAC or address, Use and
                // Configure are both blocked and Exit becomes the default.
                if (GetAssignedOtherPluginModel(_selectedItem) != null)
                {
                    _selectedItemHasAdapterUsageFunctions = false;
                    _selectedItemHasAdapterConfigureFunctions = false;
                    DefaultUserAction = ExitScreenUserAction;

                    OnActionsChanged(LocalTerminal.UIFramework.ScreenEventArgs.Empty);
                    return;
                }

                // An adapter that must be configured, or the one already stored on this object,
                // defaults to Configure. Use stays enabled only when no configuration is required.
                // For example, with MustBeConfigured false and a matching MAC, both flags stay
                // true and Configure is the default.
                if ((_selectedItem.MustBeConfigured) ||
                    (object.Equals(PluginLightObject.AdapterMacAddress.Value, _selectedItem.MacAddress)))
                {
                    _selectedItemHasAdapterUsageFunctions = !_selectedItem.MustBeConfigured;
                    DefaultUserAction = ConfigureAdapterUserAction;

                    OnActionsChanged(LocalTerminal.UIFramework.ScreenEventArgs.Empty);
                    return;
                }

                // This is reached for a free adapter that needs no configuration and is not yet
                // stored on this object, so Use is the natural default.
                DefaultUserAction = UseAdapterUserAction;

                OnActionsChanged(LocalTerminal.UIFramework.ScreenEventArgs.Empty);
                return;
            }

            // This is reached when there are no adapters or nothing is selected: both flags stay
            // false and Exit is the default.
            DefaultUserAction = ExitScreenUserAction;
            OnActionsChanged(LocalTerminal.UIFramework.ScreenEventArgs.Empty);
        }

        public void SelectAdapter(LantronixAdapterInfo lantronixAdapterInfo)
        {
            if (lantronixAdapterInfo == null)
            {
                throw new ArgumentNullException("lantronixAdapterInfo");
            }

            // Without a controller the selection is ignored, so it is neither stored nor used to
            // update the actions.
            var controller = this.Controller;
            if (controller == null)
                return;

            _selectedItem = lantronixAdapterInfo;

            UpdateDefaultAction();
        }

        internal PlugInLightMachineObjectBaseData GetAssignedOtherPluginModel(LantronixAdapterInfo templateInfo)
        {
            try
            {
                // The match is on MAC or on address, so an adapter counts as taken even if only
                // its IP is stored on another plugin. If the lookup throws, it is logged at Debug
                // level and null is returned, which callers treat as unassigned.
                return AllOtherExistingPlugins.FirstOrDefault(p =>
                                                              (object.Equals(p.AdapterMacAddress.ValueOrDefault, templateInfo.MacAddress)) ||
                                                              (object.Equals(p.AdapterAddress.ValueOrDefault, templateInfo.Address)));
            }
            catch (Exception e)
            {
                logger.Log(NLog.LogLevel.Debug, "Error GetAssignedOtherPluginModel!" + e.Message);
                return null;
            }
        }

        private bool CheckNetworkAddress(string address, int port)
        {
            var controller = this.Controller;
            if (controller == null)
                return false;

            string dialogTitle = TerminalResources.DialogTitle_PLL_CheckNetworkSettings;
            // While this plugin is connected, conflicts are reported as warnings instead of
            // errors, but the method still returns false in both cases.
            bool pluginInUse = (PluginLightObject.State == PalPlusObjects.Specialized.PlugInLight.PluginLightState.Connected);

            // This first checks whether another plugin already uses the same IP address, comparing
            // with object.Equals on the stored value or its default.
            var anotherPluginWithSameIpAddress = AllOtherExistingPlugins.FirstOrDefault(p =>
                object.Equals(p.AdapterAddress.ValueOrDefault, address));

            if (anotherPluginWithSameIpAddress != null)
            {
                if (pluginInUse)
                {
                    LocalTerminal.UIFramework.ScreenHelper.ShowWarningDialog(controller.TerminalShell,
                        dialogTitle, string.Format(TerminalResources.DialogText_PLL_IPAdressAlsoUsed,
                                                   address, anotherPluginWithSameIpAddress.Name));
                }
                else
                {
                    LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell,
                        dialogTitle, string.Format(TerminalResources.DialogText_PLL_IPAdressAlreadyUsed,
                                                   address, anotherPluginWithSameIpAddress.Name));
                }

                return false;
            }

            // These two ports are refused before the range check, with their own dialog that shows
            // the port.
            if ((port == 64000) || (port == 64500))
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell, 
                    dialogTitle, string.Format(TerminalResources.DialogText_PLL_IPPortUsedByPALSystem, port));
                return false;
            }

            // Ports below 1024 or above 65535 are rejected. For example, 80 fails here, while
            // 10001 passes on to the duplicate-port check.
            if ((port < 1024) || (port > 65535))
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell,
                    dialogTitle, TerminalResources.DialogText_PLL_InvalidIPPort);
                return false;
            }

            var anotherPluginWithSamePort = AllOtherExistingPlugins.FirstOrDefault(p =>
                p.AdapterPort.ValueOrDefault == port);

            if (anotherPluginWithSamePort != null)
            {
                if (pluginInUse)
                {
                    LocalTerminal.UIFramework.ScreenHelper.ShowWarningDialog(controller.TerminalShell,
                        dialogTitle, string.Format(TerminalResources.DialogText_PLL_IPPortAlsoUsed,
                                                   port, anotherPluginWithSamePort.Name));
                }
                else
                {
                    LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell,
                        dialogTitle, string.Format(TerminalResources.DialogText_PLL_IPAdressAlreadyUsed,
                                                   port, anotherPluginWithSamePort.Name));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// This writes only when at least one of MAC, address or port differs from what the object
        /// already stores. It assumes SelectedItem is non-null, which UseAdapter checks first.
        /// </summary>
        private void SaveAdapterInformation()
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            if ((!object.Equals(PluginLightObject.AdapterMacAddress.ValueOrDefault, SelectedItem.MacAddress)) ||
                (!object.Equals(PluginLightObject.AdapterAddress.ValueOrDefault, SelectedItem.Address)) ||
                (!object.Equals(PluginLightObject.AdapterPort.ValueOrDefault, SelectedItem.Port)))
            {
                InfoText = TerminalResources.InfoText_PLL_SavingNetworkSettings;

                // The changes go into an update object from CreateUpdateObject, not into
                // PluginLightObject itself, and are then saved through the data service.
                PlugInLightMachineObjectBaseData updateObject = PluginLightObject.CreateUpdateObject();

                updateObject.AdapterAddress.Value = SelectedItem.Address;
                updateObject.AdapterPort.Value = SelectedItem.Port;
                updateObject.AdapterMacAddress.Value = SelectedItem.MacAddress;

                controller.MachineServices.DataService.SaveMachineObject(updateObject);
            }
        }

        private void UseAdapter()
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            if (SelectedItem == null)
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_PLL_UseAdapter, TerminalResources.DialogText_PLL_NoAdapterSelected);
                return;
            }

            // Validation comes before saving, so an address or port that conflicts or is out of
            // range is never written to the object.
            if (!CheckNetworkAddress(SelectedItem.Address, SelectedItem.Port))
                return;

            SaveAdapterInformation();

            logger.Info((IFormatProvider)CultureInfo.InvariantCulture, 
                "Use Adapter with IP Address: " + SelectedItem.Address);
            DefaultUserAction = ExitScreenUserAction;

            InfoText = TerminalResources.InfoText_PLL_TryConnecting;

            // Whether the connection succeeds or fails, the screen returns to the previous one. A
            // failure only adds an error dialog, whose message is formatted with a single empty
            // argument.
            if (!controller.MachineServices.MaintenanceService.ConnectPluginLightAdapter(PluginLightObject.GetReference()))
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_PLL_UseAdapter,
                                                                       Base.ModelTranslations.FormatMessage(Resources.MessagesKeys.PLL_ConnectPluginLightError, new[] { string.Empty }));
            }

            controller.ActivatePreviousScreen();
        }

        private void ConfigureAdapter() 
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            if (SelectedItem == null)
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(controller.TerminalShell, TerminalResources.DialogTitle_PLL_ConfigureAdapter, TerminalResources.DialogText_PLL_NoAdapterSelected);
                return;
            }

            DefaultUserAction = ExitScreenUserAction;

            // Both branches show a dialog and then continue to the next screen. The warning names
            // the adapter, and the info text also names the plugin-light object.
            if (SelectedItem.MustBeConfigured)
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowWarningDialog(controller.TerminalShell, TerminalResources.DialogTitle_PLL_ConfigureAdapter,
                                                            string.Format(TerminalResources.DialogText_PLL_AdapterHasDifferentSerialSettings, SelectedItem.Name));
            }
            else
            {
                LocalTerminal.UIFramework.ScreenHelper.ShowInfoDialog(controller.TerminalShell, TerminalResources.DialogTitle_PLL_ConfigureAdapter,
                                                            string.Format(TerminalResources.DialogText_PLL_ConfigureInfo, SelectedItem.Name, PluginLightObject.Name));
            }

            GoToSetupPluginLightLantronixScreen();
        }

        private void DiscoverAllAdapters()
        {
            if (this.Controller == null)
                return;

            // Setting the mode before redisplaying makes the list getter yield every adapter and
            // removes the Discover action from availability.
            _mode = AdapterDisplayMode.AllDiscovered;

            SearchAndDisplayAdapters(false);
        }

        private void SearchAndDisplayAdapters(bool newSearch)
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            // The searching text and the list notification are raised before the task starts, so
            // the view shows the searching state while the service call is running.
            this.InfoText = TerminalResources.InfoText_PLL_SearchingForAdapters;
            OnPropertyChanged(AdapterListChanged);

            // The query runs on a thread-pool task. The continuation is bound to the caller's
            // synchronization context, so this method must be called from the UI thread. Because
            // it uses ContinueWith without options, the continuation runs even if the task faults.
            Task.Factory.StartNew(() =>
            {
                if (newSearch)
                    GetAvailableLantronixAdapters();
            }).ContinueWith((task) =>
            {
                OnPropertyChanged(AdapterListChanged);

                UpdateChooseAdapterInstructionText();
                UpdateDefaultAction();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// The service is queried before the old results are cleared, so if the call throws, the
        /// previous list and mapped adapter are kept. The mode is still forced to AllDiscovered in
        /// that case.
        /// </summary>
        private void GetAvailableLantronixAdapters()
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            try
            {
                IEnumerable<LantronixAdapterInfo> lantronixAdapters =
                    controller.MachineServices.MaintenanceService.GetAvailableLantronixAdapters(PluginLightObject.GetReference());

                _currentMappedAdapter = null;
                _adapters.Clear();

                foreach (var adapterInfo in lantronixAdapters)
                {
                    _adapters.Add(adapterInfo);
                    // Each adapter whose MAC matches the stored one overwrites the mapped adapter,
                    // so with duplicates the last match wins.
                    if (object.Equals(PluginLightObject.AdapterMacAddress.ValueOrDefault, adapterInfo.MacAddress))
                    {
                        _currentMappedAdapter = adapterInfo;
                    }
                }

                // Current mode has nothing to show alone when no adapter is mapped, so the mode
                // falls back to showing everything found.
                if ((_mode == AdapterDisplayMode.Current) && (_currentMappedAdapter == null))
                {
                    _mode = AdapterDisplayMode.AllDiscovered;
                }
            }
            catch (Exception e)
            {
                _mode = AdapterDisplayMode.AllDiscovered;

                logger.ErrorException("Error retrieving available LantronixAdapters!", e);
            }
        }

        private void GoToSetupPluginLightLantronixScreen()
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            // Moving to the next screen in the workflow is how Configure opens the setup screen.
            controller.ActivateNextScreen();
        }

        private void ExitScreen()
        {
            var controller = this.Controller;
            if (controller == null)
                return;

            // Exit aborts the whole workflow instead of just going back one screen.
            controller.AbortWorkflow();
        }

        /// <summary>
        /// Current is the zero value and therefore the initial mode of every new instance.
        /// </summary>
        internal enum AdapterDisplayMode
        {
            Current,
            AllDiscovered
        }
    }
}
