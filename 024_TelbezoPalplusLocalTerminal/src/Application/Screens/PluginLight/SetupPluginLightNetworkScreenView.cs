/*
 * Shows a PlugIn-Light adapter's address and TCP port as two clickable rows under an information
 * text. The constructor builds the controls and wires each row's click to the model's edit method.
 * HandlePropertyChanged copies the model's text, values and edit permission into the controls on
 * every model change.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    /// <summary>
    /// Shows the PlugIn-Light network setting: the information text, the adapter's address and
    /// port; clicking a row enters its value.
    /// </summary>
    public class SetupPluginLightNetworkScreenView : ApplicationScreenViewBase
    {
        private readonly Label infoTextLabel;
        private readonly FormattedListView networkSettingsList;
        private readonly TextListViewItem ipAddress = new TextListViewItem { Caption = TerminalResources.FieldName_IpAddress };
        private readonly TextListViewItem ipPort = new TextListViewItem { Caption = TerminalResources.FieldName_TcpPort };

        public SetupPluginLightNetworkScreenView()
        {
            UseScreenControlNavigation = false;
            networkSettingsList = new FormattedListView { Dock = DockStyle.Fill, Font = DefaultFontRegular };
            infoTextLabel = new Label { Dock = DockStyle.Top, Height = 60, Font = DefaultFontRegular, UseCompatibleTextRendering = true };
            // The list is added before the label because WinForms docks controls from the end of
            // the Controls collection first. That way the label claims its 60-pixel top strip and
            // the list fills the rest.
            Controls.Add(networkSettingsList);
            Controls.Add(infoTextLabel);
            // The handlers read Model when clicked, so they reach whichever model is attached at
            // that moment.
            ipAddress.Click += (sender, args) => Model.EditIpAddress();
            ipPort.Click += (sender, args) => Model.EditTcpPort();
            networkSettingsList.AddItem(ipAddress);
            networkSettingsList.AddItem(ipPort);
        }

        public SetupPluginLightNetworkScreenModel Model
        {
            get { return ScreenModel as SetupPluginLightNetworkScreenModel; }
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Changes may be raised off the UI thread. BeginInvoke queues this same call there and
            // returns at once, so controls are only touched on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<object, PropertyChangedEventArgs>(HandlePropertyChanged), sender, args);
                return;
            }

            var model = Model;
            // With no model of this type attached, the controls keep their previous values.
            if (model == null)
            {
                return;
            }

            infoTextLabel.Text = model.InfoText;
            ipAddress.Value = model.NetworkSettings.IPAddress.ToString();
            ipAddress.IsReadOnly = !model.CanBeEdited;
            ipPort.Value = model.NetworkSettings.TCPPort.ToString(CultureInfo.InvariantCulture);
            ipPort.IsReadOnly = !model.CanBeEdited;
        }
    }
}
