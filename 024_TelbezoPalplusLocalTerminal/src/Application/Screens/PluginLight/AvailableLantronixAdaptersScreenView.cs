/*
 * Lists the adapters in the model's LantronixAdaptersInfos, marks each with a status icon and
 * caption, and shows the selected adapter's connection and serial line settings in a two-column
 * grid above a warning or error label. The model raises property-changed notifications, which
 * HandlePropertyChanged moves onto the UI thread. "AdapterListChanged" rebuilds the whole list,
 * and "InfoTextChanged" copies the instruction text. Each list item carries its adapter in
 * DataObject and an optional "KIND|message" string in Tag. Selecting an item turns both into grid
 * rows and label text, and selecting or clicking an item passes the adapter back through
 * Model.SelectAdapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base.PlugInSystem.Light;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    public class AvailableLantronixAdaptersScreenView : ApplicationScreenViewBase
    {
        /// <summary>
        /// Created once in the constructor with two string columns, Title and Value; every
        /// selection clears and refills it and binds it again as the grid's DataSource.
        /// </summary>
        private readonly DataTable _serialInfoTable;
        private IContainer components;
        private CustomControls.FormattedListView adaptersList;
        private Label instructionInfolabel;
        private DataGrid infoDataGrid;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;
        private DataGridTextBoxColumn dataGridTextBoxColumn2;
        private Label labelError;
        private static readonly NLog.Logger logger =
            NLog.LogManager.GetLogger(typeof (AvailableLantronixAdaptersScreenView).Name);

        public AvailableLantronixAdaptersScreenView()
        {
            InitializeComponent();

            UseScreenControlNavigation = false;

            adaptersList.CaptionFont = SmallDefaultFontBold;
            instructionInfolabel.Font = DefaultFontRegular;
            // The label stays hidden and empty until a selected item has a non-empty Tag.
            labelError.Text = string.Empty;
            labelError.Visible = false;

            instructionInfolabel.UseCompatibleTextRendering = true;

            infoDataGrid.AllowNavigation = false;
            infoDataGrid.AllowSorting = false;
            infoDataGrid.BorderStyle = BorderStyle.None;
            infoDataGrid.CaptionVisible = false;
            infoDataGrid.DataMember = "";
            infoDataGrid.FlatMode = true;
            infoDataGrid.ReadOnly = true;
            dataGridTableStyle1.AllowSorting = false;
            dataGridTableStyle1.ColumnHeadersVisible = false;
            dataGridTableStyle1.DataGrid = infoDataGrid;
            dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            dataGridTableStyle1.ReadOnly = true;
            dataGridTableStyle1.RowHeadersVisible = false;
            dataGridTextBoxColumn1.FormatInfo = null;
            dataGridTextBoxColumn1.ReadOnly = true;
            dataGridTextBoxColumn2.FormatInfo = null;
            dataGridTextBoxColumn2.ReadOnly = true;
            infoDataGrid.ColumnHeadersVisible = false;
            // The grid stays hidden until an item is selected. A list rebuild hides it again.
            infoDataGrid.Visible = false;

            // These replace the designer's ShowBottomSeparator = false, so the list draws
            // separators above and below.
            adaptersList.ShowTopSeparator = true;
            adaptersList.ShowBottomSeparator = true;

            _serialInfoTable = new DataTable();
            // Every row added in this class supplies both cells, so these default values are only
            // used for a row added without them.
            var titleColumn = new DataColumn("Title") {DataType = typeof (string), DefaultValue = "Title"};
            _serialInfoTable.Columns.Add(titleColumn);
            var valueColumn = new DataColumn("Value") {DataType = typeof (string), DefaultValue = "Value"};
            _serialInfoTable.Columns.Add(valueColumn);
        }

        /// <summary>
        /// Returns null when ScreenModel is not an AvailableLantronixAdaptersScreenModel, and any
        /// use of Model in the handlers would then throw.
        /// </summary>
        public AvailableLantronixAdaptersScreenModel Model
        {
            get { return ScreenModel as AvailableLantronixAdaptersScreenModel; }
        }

        #region Private Methods

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications can arrive off the UI thread. Invoke re-enters this method on the
            // control's thread and waits for it, and the return stops the body from running a
            // second time on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => HandlePropertyChanged(sender, e)));
                return;
            }

            if (e.PropertyName.Equals("AdapterListChanged"))
            {
                infoDataGrid.Visible = false;

                adaptersList.SuspendUpdates();

                // Emptying the table before the list is rebuilt keeps an adapter that has been
                // removed from showing in the grid.
                _serialInfoTable.Clear();
                // Clear the current available adapters
                adaptersList.Clear();

                // indexToSelect stays -1 unless some adapter's MacAddress equals the plugin
                // object's AdapterMacAddress. itemIndex counts the items added, so with three
                // adapters it ends at 2.
                var indexToSelect = -1;
                var itemIndex = -1;
                // Items are added in name order, so itemIndex is also each item's position in the
                // list.
                foreach (var adapter in Model.LantronixAdaptersInfos.OrderBy(p => p.Name))
                {
                    itemIndex++;
                    var item = new CustomControls.ButtonListViewItem
                    {
                        Caption = adapter.Name,
                        Image = Resources.TerminalImages.StatusIconBlue,
                        SelectedImage = Resources.TerminalImages.StatusIconBlue
                    };

                    // The static object.Equals is used so a null on either side does not throw.
                    if (Equals(Model.PluginLightObject.AdapterMacAddress.ValueOrDefault, adapter.MacAddress))
                    {
                        // For the current adapter, Current mode keeps the plain name and
                        // AllDiscovered appends " (Current)"; any other mode throws
                        // ArgumentOutOfRangeException.
                        switch (Model.DisplayMode)
                        {
                            case AvailableLantronixAdaptersScreenModel.AdapterDisplayMode.Current:
                                item.Caption = adapter.Name;
                                break;
                            case AvailableLantronixAdaptersScreenModel.AdapterDisplayMode.AllDiscovered:
                                item.Caption = adapter.Name + " (Current)";
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The icon follows the plugin object's state: yellow for NotLicensed,
                        // InProgress, NotInstalled and Unknown, green for Connected and Ok, and
                        // red for Error; any other value throws.
                        switch (Model.PluginLightObject.State)
                        {
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.NotLicensed:
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.InProgress:
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.NotInstalled:
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.Unknown:
                                {
                                    item.Image = Resources.TerminalImages.StatusIconYellow;
                                    item.SelectedImage = Resources.TerminalImages.StatusIconYellow;
                                }
                                break;
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.Connected:
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.Ok:
                                {
                                    item.Image = Resources.TerminalImages.StatusIconGreen;
                                    item.SelectedImage = Resources.TerminalImages.StatusIconGreen;
                                }
                                break;
                            case PalPlusObjects.Specialized.PlugInLight.PluginLightState.Error:
                                {
                                    // The text before '|' sets the label colour in
                                    // ItemOnSelectionChanged, and the text after it is what the
                                    // label shows.
                                    item.Tag = "ERROR!|" + Model.PluginLightObject.AdapterError.ValueOrDefault;
                                    item.Image = Resources.TerminalImages.StatusIconRed;
                                    item.SelectedImage = Resources.TerminalImages.StatusIconRed;
                                }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // If more than one adapter matches the MAC address, the last match in name
                        // order is the one selected.
                        indexToSelect = itemIndex;
                    } else
                    {
                        // An adapter that is not the current one but is assigned to another plugin
                        // is captioned " (Used)". It gets the yellow warning only when that other
                        // plugin's state is not Unknown.
                        var machineObjectBaseData =
                            Model.GetAssignedOtherPluginModel(adapter);

                        if (machineObjectBaseData != null)
                        {
                            item.Caption = adapter.Name + " (Used)";
                            if (machineObjectBaseData.State != PalPlusObjects.Specialized.PlugInLight.PluginLightState.Unknown)
                            {
                                item.Tag = "WARNING!|" +
                                           Resources.TerminalResources.DialogText_PLL_AdapterAlreadyUsed;
                                item.Image = Resources.TerminalImages.StatusIconYellow;
                                item.SelectedImage = Resources.TerminalImages.StatusIconYellow;
                            }
                        }
                    }

                    // This check runs last, so it overrides the caption, tag and icon set above,
                    // even for the current adapter. A current adapter with MustBeConfigured shows
                    // " (Invalid)" and a red error rather than " (Current)".
                    if (adapter.MustBeConfigured)
                    {
                        item.Tag = "ERROR!|" + Resources.TerminalResources.DialogText_PLL_AdapterMustBeConfigured;
                        item.Caption = adapter.Name + " (Invalid)";
                        item.Image = Resources.TerminalImages.StatusIconRed;
                        item.SelectedImage = Resources.TerminalImages.StatusIconRed;
                    }

                    item.Click += HandleItemClicked;
                    // DataObject is how both event handlers get back to the adapter behind an
                    // item.
                    item.DataObject = adapter;
                    item.SelectionChanged += ItemOnSelectionChanged;

                    adaptersList.AddItem(item);
                }

                // An item is only selected when the current adapter is in the list, and only then
                // is the grid made visible again.
                if (indexToSelect > -1)
                {
                    adaptersList.SelectedIndex = indexToSelect;
                    infoDataGrid.Visible = itemIndex >= 0;
                }

                adaptersList.ResumeUpdates(true);
            } else if (e.PropertyName.Equals("InfoTextChanged"))
            {
                // Only the label text is replaced; the adapter list is not touched.
                instructionInfolabel.SuspendLayout();
                instructionInfolabel.Text = Model.InfoText;
                instructionInfolabel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Does nothing for a deselected item or an item without a LantronixAdapterInfo. Otherwise
        /// it builds ordered label and value pairs: "DHCP" or "TCP" with "address : port" (for
        /// example "host : 10001"), then the protocol with the speed, "Data" with "DataBits
        /// ,StopBits", then parity and flow control.
        /// </summary>
        private void ItemOnSelectionChanged(object sender, EventArgs eventArgs)
        {
            var item = sender as CustomControls.ButtonListViewItem;
            if (item != null && item.IsSelected)
            {
                var adapterInfo = item.DataObject as LantronixAdapterInfo;
                if (adapterInfo != null)
                {
                    infoDataGrid.Visible = true;
                    infoDataGrid.Font = SmallDefaultFontRegular;

                    try
                    {
                        // Dictionary.Add throws on a duplicate key, for example if the protocol
                        // text equals "Data". The catch then leaves the table and label as they
                        // were, while the grid was already made visible above.
                        var vals = new Dictionary<string, string>();
                        vals.Add(
                            adapterInfo.UseDHCP ? "DHCP" : "TCP",
                            adapterInfo.Address + " : " + adapterInfo.Port);
                        // A parse failure or a null result from FromInfo ends up in the catch
                        // below, before the table is cleared.
                        var lineInformation = PlugInSystem.Client.Lantronix.Device.LineInterfaceSetting.FromInfo(adapterInfo.Info);
                        vals.Add(lineInformation.Protocol.ToString(), "" + lineInformation.Speed);
                        vals.Add("Data", lineInformation.DataBits + " ," + lineInformation.StopBits);
                        vals.Add("Parity", "" + lineInformation.Parity);
                        vals.Add("Flow", "" + lineInformation.FlowControl);

                        _serialInfoTable.Clear();
                        var tag = item.Tag as string;
                        if (!string.IsNullOrEmpty(tag))
                        {
                            // With one part, the whole tag is shown in gold. With two or more
                            // parts, the second part is shown, in red when the first part starts
                            // with "Error" (ignoring case) and in gold otherwise. For example,
                            // "ERROR!|x" shows a red "x" and "WARNING!|y" shows a gold "y".
                            var tagValue = tag.Split('|');
                            labelError.SuspendLayout();
                            labelError.Visible = true;
                            if (tagValue.Length == 1)
                            {
                                labelError.ForeColor = Color.Gold;
                                labelError.Text = tagValue[0];
                            } else
                            {
                                labelError.ForeColor = Color.Gold;
                                labelError.Text = tagValue[1];
                                if (tagValue[0].StartsWith("Error", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    labelError.ForeColor = Color.Red;
                                }
                            }
                            labelError.ResumeLayout(true);
                        }
                        else
                        {
                            // An item without a tag hides the label and clears it, so a message
                            // from a previously selected item does not remain.
                            labelError.SuspendLayout();
                            labelError.Visible = false;
                            labelError.Text = string.Empty;
                            labelError.ResumeLayout(true);
                        }

                        // The dictionary is enumerated in the order the pairs were added, so the
                        // grid rows follow that order.
                        foreach (var row in vals)
                        {
                            _serialInfoTable.Rows.Add(row.Key, row.Value);
                        }

                        infoDataGrid.DataSource = _serialInfoTable;
                    }catch (Exception ex)
                    {
                        // A failure is only logged at Debug level; the screen shows no message for
                        // it.
                        logger.Debug("Error updating LineInformation Grid!" + ex.Message);
                    }

                    // This runs outside the try, so the model is told about the selection even
                    // when filling the grid failed.
                    Model.SelectAdapter(adapterInfo);
                }
            }
        }

        /// <summary>
        /// Reports the clicked item's adapter to the model, like a selection does, but leaves the
        /// grid and the error label as they are. List updates are suspended while the model handles
        /// the call.
        /// </summary>
        private void HandleItemClicked(object sender, EventArgs e)
        {
            var buttonItem = sender as CustomControls.ButtonListViewItem;
            if (buttonItem != null)
            {
                var info = buttonItem.DataObject as LantronixAdapterInfo;
                if (info != null)
                {
                    adaptersList.SuspendUpdates();
                    Model.SelectAdapter(info);
                    adaptersList.ResumeUpdates(true);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their localized size, position and text from the
        /// resource manager. The constructor then overrides some values, such as CaptionFont and
        /// ShowBottomSeparator. labelError is added first, so it sits at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AvailableLantronixAdaptersScreenView));
            adaptersList = new CustomControls.FormattedListView();
            instructionInfolabel = new Label();
            infoDataGrid = new DataGrid();
            dataGridTableStyle1 = new DataGridTableStyle();
            dataGridTextBoxColumn1 = new DataGridTextBoxColumn();
            dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
            labelError = new Label();
            SuspendLayout();
            // 
            // adaptersList
            // 
            adaptersList.BackColor = SystemColors.Window;
            adaptersList.CaptionFont = new Font("Tahoma", 8F, FontStyle.Bold);
            adaptersList.DrawGrid = true;
            resources.ApplyResources(adaptersList, "adaptersList");
            adaptersList.ItemHeight = 28;
            adaptersList.Name = "adaptersList";
            adaptersList.SelectedColor = Color.LightBlue;
            adaptersList.SelectedIndex = -1;
            adaptersList.ShowBottomSeparator = false;
            adaptersList.ShowTopSeparator = true;
            adaptersList.TextMargin = 5;
            // 
            // instructionInfolabel
            // 
            resources.ApplyResources(instructionInfolabel, "instructionInfolabel");
            instructionInfolabel.Name = "instructionInfolabel";
            // 
            // infoDataGrid
            // 
            infoDataGrid.BackgroundColor = SystemColors.Window;
            infoDataGrid.ColumnHeadersVisible = false;
            infoDataGrid.HeaderBackColor = SystemColors.Window;
            infoDataGrid.HeaderForeColor = SystemColors.Window;
            resources.ApplyResources(infoDataGrid, "infoDataGrid");
            infoDataGrid.Name = "infoDataGrid";
            infoDataGrid.PreferredRowHeight = 14;
            infoDataGrid.RowHeadersVisible = false;
            infoDataGrid.SelectionBackColor = SystemColors.Window;
            infoDataGrid.SelectionForeColor = SystemColors.Window;
            infoDataGrid.TableStyles.Add(dataGridTableStyle1);
            // 
            // dataGridTableStyle1
            // 
            dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumn1);
            dataGridTableStyle1.GridColumnStyles.Add(dataGridTextBoxColumn2);
            // 
            // dataGridTextBoxColumn1
            // 
            dataGridTextBoxColumn1.Format = "";
            resources.ApplyResources(dataGridTextBoxColumn1, "dataGridTextBoxColumn1");
            // 
            // dataGridTextBoxColumn2
            // 
            dataGridTextBoxColumn2.Format = "";
            resources.ApplyResources(dataGridTextBoxColumn2, "dataGridTextBoxColumn2");
            // 
            // labelError
            // 
            resources.ApplyResources(labelError, "labelError");
            labelError.Name = "labelError";
            // 
            // AvailableLantronixAdaptersScreenView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(labelError);
            Controls.Add(infoDataGrid);
            Controls.Add(instructionInfolabel);
            Controls.Add(adaptersList);
            Name = "AvailableLantronixAdaptersScreenView";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
    }
}
