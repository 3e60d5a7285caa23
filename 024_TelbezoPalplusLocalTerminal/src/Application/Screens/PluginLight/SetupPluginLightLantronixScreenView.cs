/*
 * A WinForms view that shows the Lantronix adapter settings from
 * SetupPluginLightLantronixScreenModel as a six-row list: DHCP, IP address, TCP port, subnet mask,
 * default gateway and MAC address. Model changes arrive in HandlePropertyChanged, which moves to
 * the UI thread and refreshes rows, read-only states, the info label or the selection, depending
 * on the property name. Clicking a row either writes the DHCP checkbox straight into the model or
 * calls one of the model's edit methods. Selection is kept in sync in both directions through the
 * model's SelectedFieldIndex.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Telbezo.Palplus.LocalTerminal.CustomControls;
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.Resources;

    using NLog;

    /// <summary>
    /// NetworkSettings-View-Class.
    /// </summary>
    public class SetupPluginLightLantronixScreenView : ApplicationScreenViewBase
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightNetworkScreenView).FullName);

        /// <summary>
        /// The rows are added in the constructor in the order DHCP, IP, port, mask, gateway, MAC.
        /// List indices 0 to 5 follow that order, and SelectedFieldIndex relies on it.
        /// </summary>
        private readonly CheckListViewItem dhcp;
        private readonly TextListViewItem ipAddress;
        private readonly TextListViewItem subnetMask;
        private readonly TextListViewItem defaultGateway;
        private readonly TextListViewItem macAddress;
        private readonly TextListViewItem ipPort;

        /// <summary>
        /// Designer container that Dispose releases when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label infoTextLabel;
        /// <summary>
        /// Custom list control that hosts the six setting rows; it is created in
        /// InitializeComponent and filled in the constructor.
        /// </summary>
        private FormattedListView networkSettingsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupPluginLightLantronixScreenView"/> class.
        /// </summary>
        public SetupPluginLightLantronixScreenView()
        {
            this.InitializeComponent();
            this.UseScreenControlNavigation = false;

            // Each editable row gets its own Click handler that forwards to the model, plus the
            // shared SelectionChanged handler.
            this.dhcp = new CheckListViewItem();
            this.dhcp.Click += this.HandleDhcpEdited;
            this.dhcp.SelectionChanged += this.HandleSelectionChanged;
            this.networkSettingsList.AddItem(this.dhcp);

            this.ipAddress = new TextListViewItem();
            this.ipAddress.Click += this.HandleIpAddressEdited;
            this.ipAddress.SelectionChanged += this.HandleSelectionChanged;
            this.networkSettingsList.AddItem(this.ipAddress);

            this.ipPort = new TextListViewItem();
            this.ipPort.Click += this.HandleTcpPortEdited;
            this.ipPort.SelectionChanged += this.HandleSelectionChanged;
            this.networkSettingsList.AddItem(this.ipPort);

            this.subnetMask = new TextListViewItem();
            this.subnetMask.Click += this.HandleSubnetMaskEdited;
            this.subnetMask.SelectionChanged += this.HandleSelectionChanged;
            this.networkSettingsList.AddItem(this.subnetMask);

            this.defaultGateway = new TextListViewItem();
            this.defaultGateway.Click += this.HandleDefaultGatewayEdited;
            this.defaultGateway.SelectionChanged += this.HandleSelectionChanged;
            this.networkSettingsList.AddItem( this.defaultGateway );

            // The MAC row gets no Click or SelectionChanged handler, so selecting it does not
            // update the model's SelectedFieldIndex.
            this.macAddress = new TextListViewItem();
            this.networkSettingsList.AddItem(this.macAddress);

            // Replaces the designer's Tahoma font with the base class's DefaultFontRegular.
            this.networkSettingsList.Font = DefaultFontRegular;
            this.infoTextLabel.Font = DefaultFontRegular;
            this.infoTextLabel.UseCompatibleTextRendering = true;
        }

        public SetupPluginLightLantronixScreenModel Model
        {
            get
            {
                // Casting with as yields null if the screen model is of another type; the handlers
                // below use the result without checking it.
                return this.ScreenModel as SetupPluginLightLantronixScreenModel;
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the ScreenModel.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // WinForms controls may only be touched on the thread that created them. A
            // notification raised on another thread is replayed synchronously on the UI thread
            // with the same arguments.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() => this.HandlePropertyChanged(sender, e)));
                return;
            }

            // Updates stay suspended for the whole handler, and the finally block resumes them on
            // every return path.
            this.networkSettingsList.SuspendUpdates();
            try
            {
                // A notification with an empty property name matches none of the branches below,
                // so it only suspends and resumes updates.
                if (e.PropertyName.Equals("NetworkSettings"))
                {
                    // Captions are set on every NetworkSettings notification, not in the
                    // constructor.
                    this.dhcp.Caption = TerminalResources.FieldName_Dhcp;
                    this.ipAddress.Caption = TerminalResources.FieldName_IpAddress;
                    this.ipPort.Caption = TerminalResources.FieldName_TcpPort;
                    this.subnetMask.Caption = TerminalResources.FieldName_SubnetMask;
                    this.defaultGateway.Caption = TerminalResources.FieldName_DefaultGateway;
                    this.macAddress.Caption = TerminalResources.FieldName_MacAddress;
                    this.macAddress.IsReadOnly = true;

                    if ( this.Model.NetworkSettings != null )
                    {
                        this.dhcp.DataObject = this.Model.NetworkSettings;
                        this.dhcp.Value = this.Model.NetworkSettings.UseDHCP;
                        // The DHCP row depends only on CanBeEdited; the four address rows below
                        // also lock while DHCP is on.
                        this.dhcp.IsReadOnly = !this.Model.CanBeEdited;

                        this.ipAddress.DataObject = this.Model.NetworkSettings;
                        this.ipAddress.Value = this.Model.NetworkSettings.IPAddress.ToString();
                        // For example, with CanBeEdited true and UseDHCP true, the result is
                        // read-only; with UseDHCP false, the row becomes editable.
                        this.ipAddress.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;

                        this.ipPort.DataObject = this.Model.NetworkSettings;
                        this.ipPort.Value = this.Model.NetworkSettings.TCPPort.ToString();
                        this.ipPort.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;

                        this.subnetMask.DataObject = this.Model.NetworkSettings;
                        this.subnetMask.Value = this.Model.NetworkSettings.SubnetMask.ToString();
                        this.subnetMask.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;

                        this.defaultGateway.DataObject = this.Model.NetworkSettings;
                        this.defaultGateway.Value = this.Model.NetworkSettings.DefaultGateway.ToString();
                        this.defaultGateway.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;

                        this.macAddress.DataObject = this.Model.NetworkSettings;
                        // The MAC is only displayed; the row was made read-only above.
                        this.macAddress.Value = this.Model.NetworkSettings.MacAddress;
                    }
                    else
                    {
                        // Without settings, every editable row is locked and the displayed values
                        // are left as they were.
                        this.dhcp.IsReadOnly = true;
                        this.ipAddress.IsReadOnly = true;
                        this.ipPort.IsReadOnly = true;
                        this.subnetMask.IsReadOnly = true;
                        this.defaultGateway.IsReadOnly = true;
                    }

                    return;
                }

                if (e.PropertyName.Equals("CanBeEdited"))
                {
                    // Every row, MAC included, gets the same read-only state here, so the
                    // DHCP-based lock is not applied until the next NetworkSettings notification.
                    foreach (FormattedListViewItem item in this.networkSettingsList.Items)
                    {
                        item.IsReadOnly = !this.Model.CanBeEdited;
                    }

                    // Restores the model's selected row after the read-only states change.
                    this.networkSettingsList.SelectedIndex = this.Model.SelectedFieldIndex;
                    return;
                }

                if (e.PropertyName.Equals("InfoText"))
                {
                    this.infoTextLabel.Text = this.Model.InfoText;
                    // Update paints the label at once, so the new text appears before a following
                    // blocking call on the same thread returns.
                    this.infoTextLabel.Update();

                    // The selection is assigned only when it differs from the model's index.
                    if (!object.Equals(this.networkSettingsList.SelectedIndex, this.Model.SelectedFieldIndex))
                    {
                        this.networkSettingsList.SelectedIndex = this.Model.SelectedFieldIndex;
                    }

                    return;
                }

                if (e.PropertyName.Equals("EditingCancelled"))
                {
                    // Cancel ALL fields which were edited
                    foreach (ParameterFormattedListViewItem item in this.networkSettingsList.Items)
                    {
                        // Only rows that are currently in edit mode are cancelled; the others are
                        // left untouched.
                        if (item.IsEditing)
                        {
                            item.CancelEdit();
                        }
                    }

                    return;
                }
            }
            finally
            {
                // Runs after every branch and early return, including when no property name
                // matched.
                this.networkSettingsList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the list items.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleSelectionChanged(object sender, EventArgs e)
        {
            // Pushes the list's row index to the model, for example 1 for the IP address row.
            this.Model.SelectedFieldIndex = this.networkSettingsList.SelectedIndex;
        }

        /// <summary>
        /// Handles the edited event for dhcp check box.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleDhcpEdited(object sender, EventArgs e)
        {
            // Unlike the text rows, DHCP is written directly into the model instead of going
            // through a model edit method.
            var checkBox = sender as CheckListViewItem;
            if (checkBox != null)
            {
                this.Model.NetworkSettings.UseDHCP = checkBox.Value;
                // Applies the same lock rule as HandlePropertyChanged at once, so the address rows
                // lock or unlock without waiting for a model notification.
                this.ipAddress.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;
                this.ipPort.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;
                this.subnetMask.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;
                this.defaultGateway.IsReadOnly = !this.Model.CanBeEdited || this.Model.NetworkSettings.UseDHCP;
            }
        }

        /// <summary>
        /// Handles the edited event for ip address text box.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleIpAddressEdited(object sender, EventArgs e)
        {
            var textBox = sender as TextListViewItem;
            if (textBox != null)
            {
                // The row's text is not read here; entering the value is left to the model's
                // EditIpAddress.
                this.Model.EditIpAddress();
            }
        }

        /// <summary>
        /// Handles the edited event for port text box.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleTcpPortEdited(object sender, EventArgs e)
        {
            var textBox = sender as TextListViewItem;
            if (textBox != null)
            {
                // The port value is entered through the model's EditTcpPort, not read from the
                // row.
                this.Model.EditTcpPort();
            }
        }

        /// <summary>
        /// Handles the edited event for subnet mask text box.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleSubnetMaskEdited(object sender, EventArgs e)
        {
            var textBox = sender as TextListViewItem;
            if (textBox != null)
            {
                // The subnet mask is entered through the model's EditSubNetMask.
                this.Model.EditSubNetMask();
            }
        }

        /// <summary>
        /// Handles the edited event for default gateway text box.
        /// </summary>
        /// <param name="sender">
        /// The Event source object.
        /// </param>
        /// <param name="e">
        /// The Event arguments.
        /// </param>
        private void HandleDefaultGatewayEdited(object sender, EventArgs e)
        {
            var textBox = sender as TextListViewItem;
            if (textBox != null)
            {
                // The gateway is entered through the model's EditDefaultGateway.
                this.Model.EditDefaultGateway();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Always lets the base control release its own resources, whether or not components
            // was set.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.networkSettingsList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.SuspendLayout();
            // 
            // infoTextLabel
            // 
            this.infoTextLabel.Location = new System.Drawing.Point(3, 3);
            this.infoTextLabel.Name = "infoTextLabel";
            this.infoTextLabel.Size = new System.Drawing.Size(234, 41);
            this.infoTextLabel.Text = "label1";
            // 
            // networkSettingsList
            // 
            this.networkSettingsList.BackColor = System.Drawing.SystemColors.Window;
            this.networkSettingsList.DrawGrid = true;
            this.networkSettingsList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.networkSettingsList.ItemHeight = 24;
            this.networkSettingsList.Location = new System.Drawing.Point(0, 48);
            this.networkSettingsList.Name = "networkSettingsList";
            this.networkSettingsList.SelectedColor = System.Drawing.Color.LightBlue;
            this.networkSettingsList.ShowTopSeparator = true;
            this.networkSettingsList.Size = new System.Drawing.Size(240, 146);
            this.networkSettingsList.TabIndex = 1;
            this.networkSettingsList.Text = "formattedListView1";
            this.networkSettingsList.TextMargin = 5;
            // 
            // SetupNetworkScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.networkSettingsList);
            this.Controls.Add(this.infoTextLabel);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "SetupNetworkScreenView";
            this.Size = new System.Drawing.Size(240, 270);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
