/*
 * Shows the serial and network settings of the adapter configured on the model's plugin object as
 * a read-only two-column grid below an instruction label. Model notifications are moved onto the
 * UI thread first. "SerialInfoChanged" parses AdapterSerialInformation with
 * LineInterfaceSetting.FromInfo and refills one reusable DataTable with the address, port and line
 * settings, and "InfoTextChanged" copies the instruction text. After each fill, a delayed call
 * moves focus to the label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    public class ShowSerialInformationScreenView : ApplicationScreenViewBase
    {
        /// <summary>
        /// Created once with string columns Title and Value, then cleared and refilled on each
        /// update.
        /// </summary>
        private readonly DataTable _serialInfoTable;
        private IContainer components;
        private Label instructionInfolabel;
        private DataGrid infoDataGrid;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;
        private DataGridTextBoxColumn dataGridTextBoxColumn2;
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(ShowSerialInformationScreenView).Name);

        /// <summary>
        /// Display the configured device information.
        /// </summary>
        public ShowSerialInformationScreenView()
        {
            InitializeComponent();

            UseScreenControlNavigation = true;

            instructionInfolabel.Font = DefaultFontRegular;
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
            // The grid stays hidden until the serial information is non-empty and FromInfo returns
            // a result.
            infoDataGrid.Visible = false;

            _serialInfoTable = new DataTable();
            var titleColumn = new DataColumn("Title") {DataType = typeof (string), DefaultValue = "Title"};
            _serialInfoTable.Columns.Add(titleColumn);
            var valueColumn = new DataColumn("Value") {DataType = typeof (string), DefaultValue = "Value"};
            _serialInfoTable.Columns.Add(valueColumn);
        }

        /// <summary>
        /// Returns null when ScreenModel is of another type.
        /// </summary>
        public ShowSerialInformationScreenModel Model
        {
            get { return ScreenModel as ShowSerialInformationScreenModel; }
        }

        #region Private Methods

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Invoke re-enters this method on the control's thread and waits for it, and the
            // return keeps the body from also running on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => HandlePropertyChanged(sender, e)));
                return;
            }

            if (e.PropertyName.Equals("SerialInfoChanged"))
            {
                UpdateDataGrid();
            } else if (e.PropertyName.Equals("InfoTextChanged"))
            {
                instructionInfolabel.SuspendLayout();
                instructionInfolabel.Text = Model.InfoText;
                instructionInfolabel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Makes no change when the serial information is null or empty or when FromInfo returns
        /// null; the grid then keeps its previous state.
        /// </summary>
        private void UpdateDataGrid()
        {
            var serialInfo = Model.PluginLightObject.AdapterSerialInformation;

            if (!string.IsNullOrEmpty(serialInfo.ValueOrDefault))
            {
                var lineInformation = PlugInSystem.Client.Lantronix.Device.LineInterfaceSetting.FromInfo(serialInfo.ValueOrDefault);
                if (lineInformation != null)
                {
                    // Selected cells are shown black on white, replacing the designer's
                    // Window-on-Window selection colours.
                    infoDataGrid.Font = DefaultFontBold;
                    infoDataGrid.ForeColor = System.Drawing.Color.Black;
                    infoDataGrid.SelectionForeColor = System.Drawing.Color.Black;
                    infoDataGrid.SelectionBackColor = System.Drawing.Color.White;
                    infoDataGrid.Visible = true;

                    infoDataGrid.SuspendLayout();

                    try
                    {
                        // Drops the first four characters of the value's text, so "ABCD9600"
                        // becomes "9600". Text shorter than four characters throws, and the catch
                        // below leaves in the table any rows added before that point.
                        Func<object, string> toInfoString = text => text.ToString().Remove(0, 4);
                        // Clearing first stops repeated notifications from adding the rows again.
                        _serialInfoTable.Clear();
                        _serialInfoTable.Rows.Add("IP Address", Model.PluginLightObject.AdapterAddress.ValueOrDefault);
                        _serialInfoTable.Rows.Add("TCP Port", Model.PluginLightObject.AdapterPort.ValueOrDefault);
                        _serialInfoTable.Rows.Add("Protocol", lineInformation.Protocol);
                        _serialInfoTable.Rows.Add("Speed", toInfoString(lineInformation.Speed));
                        _serialInfoTable.Rows.Add("Data Bits", toInfoString(lineInformation.DataBits));
                        _serialInfoTable.Rows.Add("Stop Bits", toInfoString(lineInformation.StopBits));
                        _serialInfoTable.Rows.Add("Parity", lineInformation.Parity);
                        _serialInfoTable.Rows.Add("Flow", lineInformation.FlowControl);
                        infoDataGrid.DataSource = _serialInfoTable;
                    } catch (Exception ex)
                    {
                        // A failure is only logged at Debug level, and whatever the table holds at
                        // that point stays as it is.
                        logger.Debug("Error updating LineInformation Grid!" + ex.Message);
                    }
                    infoDataGrid.ResumeLayout();

                    // The delegate waits 50 ms after this handler has started it, then uses Invoke
                    // because the Focus call has to run on the control's thread.
                    PalPlusApi.Task.Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.Sleep(50);
                        Invoke(new Action(() => instructionInfolabel.Focus()));
                    });
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class dispose
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label and grid and applies their localized layout and text from the resource
        /// manager. The constructor then overrides several of the grid's settings.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShowSerialInformationScreenView));
            instructionInfolabel = new Label();
            infoDataGrid = new DataGrid();
            dataGridTableStyle1 = new DataGridTableStyle();
            dataGridTextBoxColumn1 = new DataGridTextBoxColumn();
            dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
            SuspendLayout();
            // 
            // instructionInfolabel
            // 
            resources.ApplyResources(instructionInfolabel, "instructionInfolabel");
            instructionInfolabel.Name = "instructionInfolabel";
            // 
            // infoDataGrid
            // 
            infoDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            infoDataGrid.ColumnHeadersVisible = false;
            infoDataGrid.HeaderBackColor = System.Drawing.SystemColors.Window;
            infoDataGrid.HeaderForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(infoDataGrid, "infoDataGrid");
            infoDataGrid.Name = "infoDataGrid";
            infoDataGrid.PreferredRowHeight = 14;
            infoDataGrid.RowHeadersVisible = false;
            infoDataGrid.SelectionBackColor = System.Drawing.SystemColors.Window;
            infoDataGrid.SelectionForeColor = System.Drawing.SystemColors.Window;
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
            // ShowSerialInformationScreenView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(infoDataGrid);
            Controls.Add(instructionInfolabel);
            Name = "ShowSerialInformationScreenView";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
    }
}
