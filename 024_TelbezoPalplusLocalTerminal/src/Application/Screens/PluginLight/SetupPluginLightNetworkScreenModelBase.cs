using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    /// <summary>
    /// Base of the screens that edit the network settings of a plugin light adapter: the settings
    /// being edited and those read at the start, the selected row, and entering the address,
    /// port, subnet mask and gateway on a text screen.
    /// </summary>
    public abstract class SetupPluginLightNetworkScreenModelBase : PluginLightScreenModelBase
    {
        /// <summary>
        /// The property name raised when the information text changes.
        /// </summary>
        public const string InfoTextChanged = "InfoText";

        /// <summary>
        /// The result handed back to the task list when the screen closes.
        /// </summary>
        protected readonly TaskListScreenModel.TaskStatus taskStatus = new TaskListScreenModel.TaskStatus();

        private string infoText = string.Empty;
        private int selectedFieldIndex;

        protected SetupPluginLightNetworkScreenModelBase(IMachineObjectData pluginLightObject)
            : base(pluginLightObject)
        {
            NetworkSettings = new NetworkSettings();
            InitialNetworkSettings = new NetworkSettings();
        }

        /// <summary>
        /// Gets the settings being edited.
        /// </summary>
        public NetworkSettings NetworkSettings { get; private set; }

        /// <summary>
        /// Gets the settings as read when the screen opened.
        /// </summary>
        public NetworkSettings InitialNetworkSettings { get; private set; }

        /// <summary>
        /// Gets or sets the information text.
        /// </summary>
        public string InfoText
        {
            get { return infoText; }
            set
            {
                infoText = value ?? string.Empty;
                OnPropertyChanged(InfoTextChanged);
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected row.
        /// </summary>
        public int SelectedFieldIndex
        {
            get { return selectedFieldIndex; }
            set
            {
                selectedFieldIndex = value;
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets whether a value is being entered.
        /// </summary>
        public bool IsInEditMode { get; protected set; }

        /// <summary>
        /// Gets whether the user's role includes the given access level.
        /// </summary>
        public bool HasRequiredAccessLevel(AccessLevels accessLevel)
        {
            var controller = Controller;
            return controller != null && (controller.UserRole & accessLevel) > 0;
        }

        public void EditIpAddress()
        {
            EditValue(NetworkSettings.IPAddress.ToString(), text =>
            {
                IPAddress address;
                if (!IPAddress.TryParse(text, out address))
                {
                    return false;
                }

                NetworkSettings.IPAddress = address;
                return true;
            });
        }

        public void EditTcpPort()
        {
            EditValue(NetworkSettings.TCPPort.ToString(CultureInfo.InvariantCulture), text =>
            {
                int port;
                if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
                {
                    return false;
                }

                NetworkSettings.TCPPort = port;
                return true;
            });
        }

        public void EditSubNetMask()
        {
            EditValue(NetworkSettings.SubnetMask.ToString(), text =>
            {
                IPAddress address;
                if (!IPAddress.TryParse(text, out address))
                {
                    return false;
                }

                NetworkSettings.SubnetMask = address;
                return true;
            });
        }

        public void EditDefaultGateway()
        {
            EditValue(NetworkSettings.DefaultGateway.ToString(), text =>
            {
                IPAddress address;
                if (!IPAddress.TryParse(text, out address))
                {
                    return false;
                }

                NetworkSettings.DefaultGateway = address;
                return true;
            });
        }

        /// <summary>
        /// Checks the address and port being edited: the address must be a usable unicast
        /// address, and no other plugin may use the same address and port.
        /// </summary>
        protected bool CheckNetworkAddress()
        {
            var controller = Controller;
            var address = NetworkSettings.IPAddress;
            bool usable = address != null && !address.Equals(IPAddress.None) && !address.Equals(IPAddress.Any)
                          && !address.Equals(IPAddress.Broadcast);
            bool taken = usable && AllOtherExistingPlugins.Any(plugin =>
                string.Equals(plugin.AdapterAddress.ValueOrDefault, address.ToString(), StringComparison.Ordinal)
                && plugin.AdapterPort.ValueOrDefault == NetworkSettings.TCPPort);
            if (usable && !taken)
            {
                return true;
            }

            if (controller != null)
            {
                ScreenHelper.ShowErrorDialog(
                    controller.TerminalShell,
                    TerminalResources.DialogTitle_PLL_CheckNetworkSettings,
                    taken ? ModelTranslations.FormatMessage(MessagesKeys.PLL_Adapter_Address_already_used, address) : address + "?");
            }

            return false;
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            IsInEditMode = false;
            OnPropertyChanged(string.Empty);
        }

        private void EditValue(string currentText, Func<string, bool> apply)
        {
            var controller = Controller;
            if (controller == null || !CanBeEdited)
            {
                return;
            }

            var enterText = new EnterTextScreenModel { TextLength = 15, Text = currentText };
            enterText.OverrideStatusText(StatusText);
            enterText.OverrideDefaultAction(new GenericUserAction("Ok", TerminalResources.MenuItem_Ok, () =>
            {
                if (apply(enterText.Text.Trim()))
                {
                    controller.ActivatePreviousScreen();
                    OnPropertyChanged(string.Empty);
                }
                else
                {
                    enterText.DescriptionText = TerminalResources.DialogTitle_PLL_CheckNetworkSettings;
                }
            }, () => true, () => true));
            IsInEditMode = true;
            controller.ActivateNextScreen(new EnterTextScreenView(), enterText);
        }
    }
}
