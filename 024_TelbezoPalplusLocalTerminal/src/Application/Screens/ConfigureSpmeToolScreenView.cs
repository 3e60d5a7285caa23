/*
 * Windows Forms view for configuring an SPME tool, made of a title label, an info text, an
 * optional teaching image and a two-row numeric list for fiber alignment and standby position
 * offset. Property change notifications from ConfigureSpmeToolScreenModel are dispatched by name;
 * the first value notification builds the list and later ones refresh it. Entering edit mode on a
 * row tells the model which parameter changes. Each value change while editing is written back as
 * an SI quantity and followed by a robot arm move, and leaving edit mode confirms or discards the
 * edit in the model. Row 0 is fiber alignment and row 1 the standby offset, and several handlers
 * index by that order.
 */
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
    /// <summary>
    /// View for the SPME tool configuration screen.
    /// </summary>
    public partial class ConfigureSpmeToolScreenView : ApplicationScreenViewBase {
        private static readonly Logger logger = LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.Screens.TeachParkstationView");

        /// <summary>
        /// Creates a new instance of <see cref="ConfigureSpmeToolScreenView"/>.
        /// </summary>
        public ConfigureSpmeToolScreenView() {
            this.InitializeComponent();
            this.UseScreenControlNavigation = false;

            // These fonts replace the ones assigned in InitializeComponent, including the list
            // caption font.
            this.infoTextLabel.Font = DefaultFontRegular;
            this.titledLabel.Font = SmallDefaultFontRegular;
            this.parameterList.CaptionFont = DefaultFontRegular;
            this.parameterList.Font = DefaultFontRegular;
            this.infoTextLabel.UseCompatibleTextRendering = true;
        }

        /// <summary>
        /// Returns the associated screen model. 
        /// </summary>
        /// <returns></returns>
        public ConfigureSpmeToolScreenModel SpmeConfigurationModel {
            get {
                // Null when the bound screen model is of another type.
                return this.ScreenModel as ConfigureSpmeToolScreenModel;
            }
        }

        /// <summary>
        /// Accepts new values for the bound properties in the model - updates the GUI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Each branch reacts to one property name; names not listed here are ignored.
            if (e.PropertyName.Equals("InfoText")) {
                this.infoTextLabel.Text = this.SpmeConfigurationModel.InfoText;
            }
            else if (e.PropertyName.Equals("FiberAlignmentMinimum")) {
                // toggle update suspension to avoid redundant list box rendering
                this.parameterList.SuspendUpdates();
                // store value before changing minimum, because minimum influnces value when combo mode is used
                double value = ((NumericListViewItem)this.parameterList.ItemAt(0)).Value;
                ((NumericListViewItem)this.parameterList.ItemAt(0)).MinValue = this.SpmeConfigurationModel.FiberAlignmentMinimum;
                ((NumericListViewItem)this.parameterList.ItemAt(0)).Value = value;
                // re-enable list box updates and invalidate GUI
                this.parameterList.ResumeUpdates(true);
            }
            else if (e.PropertyName.Equals("StandbyPositionMaximum")) {
                // toggle update suspension to avoid redundant list box rendering
                this.parameterList.SuspendUpdates();

                ((NumericListViewItem)this.parameterList.ItemAt(1)).MaxValue = this.SpmeConfigurationModel.StandbyPositionOffsetMaximum;

                // re-enable list box updates and invalidate GUI
                this.parameterList.ResumeUpdates(true);
            }
            else if (e.PropertyName.Equals("FiberAlignment")) {
                // The first value notification builds both rows and later ones only refresh values
                // and read-only state. For example, FiberAlignment arriving on an empty list
                // builds the rows, and a later StandbyPosition only updates them.
                if (this.parameterList.Count == 0) {
                    this.CreateToolFiberParameterView();
                }
                else {
                    this.UpdateToolFiberParameterView();
                }
            }
            else if (e.PropertyName.Equals("StandbyPosition")) {
                if (this.parameterList.Count == 0) {
                    this.CreateToolFiberParameterView();
                }
                else {
                    this.UpdateToolFiberParameterView();
                }
            }
            else if (e.PropertyName.Equals("CanBeEdited")) {
                foreach (FormattedListViewItem item in this.parameterList.Items) {
                    // Every row turns read-only when the model forbids editing, and selection
                    // returns to the first row.
                    item.IsReadOnly = this.SpmeConfigurationModel.CanBeEdited ? false : true;
                }
                if (this.parameterList.Count > 0) {
                    this.parameterList.SelectedIndex = 0;
                }
            }
            else if (e.PropertyName.Equals("ParameterEdit")) {
                // Only a row that is currently in edit mode gets its edit cancelled.
                NumericListViewItem selectedItem = this.parameterList.SelectedItem as NumericListViewItem;
                if ((selectedItem != null) && (selectedItem.IsEditing)) {
                    selectedItem.CancelEdit();
                }
            }
            else if (e.PropertyName.Equals("TitleText")) {
                // One TitleText notification updates both title and description from the model.
                this.titledLabel.Title = this.SpmeConfigurationModel.Title;
                this.titledLabel.Text = this.SpmeConfigurationModel.TitleDescription;
            }
            else if (e.PropertyName.Equals("ImageChanged")) {
                Image image = this.SpmeConfigurationModel.TeachingImage;
                // A null image only hides the picture box; the previous image stays assigned but
                // invisible.
                if (image != null) {
                    this.pictureBox.Image = image;
                    this.pictureBox.Visible = true;
                }
                else {
                    this.pictureBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds both rows in fixed order with one shared formatter, seeded from the model's SI
        /// values and limits, and routes their edit and value events to the handlers below. The
        /// fiber row takes its minimum from FiberAlignmentMinimum and its maximum from the
        /// description. The standby row is the reverse, matching the two bound notifications
        /// handled above.
        /// </summary>
        private void CreateToolFiberParameterView() {
            if (this.SpmeConfigurationModel != null) {
                // toggle update suspension to avoid redundant list box rendering
                this.parameterList.SuspendUpdates();

                AbsolutePrecisionNumberFormatter formatter = new AbsolutePrecisionNumberFormatter();

                // add fiber alignment list item
                NumericListViewItem fiberAlignmentLengthItem = new NumericListViewItem();
                fiberAlignmentLengthItem.Formatter = formatter;
                fiberAlignmentLengthItem.SlowMode = true;
                fiberAlignmentLengthItem.DataObject = this.SpmeConfigurationModel.FiberAlignment;
                fiberAlignmentLengthItem.Caption = this.SpmeConfigurationModel.FiberAlignmentFieldName;
                // The first letter of this tag selects the parameter in HandlePositionEdited, so
                // 'f' here and 's' on the other row must stay distinct.
                fiberAlignmentLengthItem.Tag = "fiberAlignmentLength";
                fiberAlignmentLengthItem.MinValue = this.SpmeConfigurationModel.FiberAlignmentMinimum;
                fiberAlignmentLengthItem.MaxValue = this.SpmeConfigurationModel.FiberAlignmentDescription.MaxValue;
                fiberAlignmentLengthItem.IncrementValue = this.SpmeConfigurationModel.FiberAlignmentDescription.IncrementValue;
                fiberAlignmentLengthItem.Unit = this.SpmeConfigurationModel.FiberAlignmentUnit;
                fiberAlignmentLengthItem.Value = this.SpmeConfigurationModel.FiberAlignment.ValueSI;
                fiberAlignmentLengthItem.EditModeChanged += HandlePositionEdited;
                fiberAlignmentLengthItem.ValueChanged += HandlePositionChanged;
                fiberAlignmentLengthItem.IsReadOnly = this.SpmeConfigurationModel.CanBeEdited ? false : true;
                this.parameterList.AddItem(fiberAlignmentLengthItem);

                // add standby position offset list item
                NumericListViewItem standbyPositionOffsetItem = new NumericListViewItem();
                standbyPositionOffsetItem.Formatter = formatter;
                standbyPositionOffsetItem.SlowMode = true;
                standbyPositionOffsetItem.DataObject = this.SpmeConfigurationModel.StandbyPositionOffset;
                standbyPositionOffsetItem.Caption = this.SpmeConfigurationModel.StandbyPositionOffsetFieldName;
                standbyPositionOffsetItem.Tag = "standbyPositionOffset";
                standbyPositionOffsetItem.MinValue = this.SpmeConfigurationModel.StandbyPositionOffsetDescription.MinValue;
                standbyPositionOffsetItem.MaxValue = this.SpmeConfigurationModel.StandbyPositionOffsetMaximum;
                standbyPositionOffsetItem.IncrementValue = this.SpmeConfigurationModel.StandbyPositionOffsetDescription.IncrementValue;
                standbyPositionOffsetItem.Unit = this.SpmeConfigurationModel.StandbyPositionUnit;
                standbyPositionOffsetItem.Value = this.SpmeConfigurationModel.StandbyPositionOffset.ValueSI;
                standbyPositionOffsetItem.EditModeChanged += HandlePositionEdited;
                standbyPositionOffsetItem.ValueChanged += HandlePositionChanged;
                standbyPositionOffsetItem.IsReadOnly = this.SpmeConfigurationModel.CanBeEdited ? false : true;
                this.parameterList.AddItem(standbyPositionOffsetItem);

                // The first row is selected once both rows are added.
                this.parameterList.SelectedIndex = 0;

                // re-enable list box updates and invalidate GUI
                this.parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Indexes a snapshot of the two rows built by CreateToolFiberParameterView. Only values
        /// and read-only state change here, so limits stay as last set.
        /// </summary>
        private void UpdateToolFiberParameterView() {
            if (this.SpmeConfigurationModel != null) {
                FormattedListViewItem[] items = this.parameterList.Items.ToArray();

                // toggle update suspension to avoid redundant list box rendering
                this.parameterList.SuspendUpdates();

                // update fiber alignment item
                NumericListViewItem fiberAlignmentLengthItem = items[0] as NumericListViewItem;
                // Rows hold SI values, which matches the SI quantities built in
                // HandlePositionChanged.
                fiberAlignmentLengthItem.Value = this.SpmeConfigurationModel.FiberAlignment.ValueSI;
                fiberAlignmentLengthItem.IsReadOnly = this.SpmeConfigurationModel.CanBeEdited ? false : true;

                // update standby position offset item
                NumericListViewItem standbyPositionOffsetItem = items[1] as NumericListViewItem;
                standbyPositionOffsetItem.Value = this.SpmeConfigurationModel.StandbyPositionOffset.ValueSI;
                standbyPositionOffsetItem.IsReadOnly = this.SpmeConfigurationModel.CanBeEdited ? false : true;

                // re-enable list box updates and invalidate GUI
                this.parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Acts only while the row is in edit mode, so values set by the model outside an edit are
        /// not written back. The row value is wrapped in the parameter's SI unit and assigned, then
        /// MoveRobotArm is called. With CurrentEditedParameter at None, nothing is assigned but the
        /// arm move is still requested.
        /// </summary>
        private void HandlePositionChanged(object sender, EventArgs e) {
            NumericListViewItem view = sender as NumericListViewItem;
            if (view != null) {
                if (view.IsEditing) {
                    switch (this.SpmeConfigurationModel.CurrentEditedParameter) {
                        case ConfigureSpmeToolScreenModel.SpmeParameterType.FiberAlignment:
                            // For example, a row value of 12.5 becomes a Quantity of 12.5 in the
                            // fiber unit's SI unit.
                            Quantity fiberAlignment = new Quantity(view.Value, this.SpmeConfigurationModel.FiberAlignmentUnit.SIUnit);
                            this.SpmeConfigurationModel.FiberAlignment = fiberAlignment;
                            break;

                        case ConfigureSpmeToolScreenModel.SpmeParameterType.StandbyPositionOffset:
                            // The unit is taken from the current offset quantity itself.
                            Quantity standbyPositionOffset = new Quantity(view.Value, this.SpmeConfigurationModel.StandbyPositionOffset.Unit.SIUnit);
                            this.SpmeConfigurationModel.StandbyPositionOffset = standbyPositionOffset;
                            break;
                    }
                    this.SpmeConfigurationModel.MoveRobotArm();
                }
            }
        }

        /// <summary>
        /// On entering edit mode, the Tag's first letter picks the parameter. An empty Tag maps to
        /// a space that matches no case, so the previous CurrentEditedParameter stays, and
        /// StartEditingPosition runs either way.
        /// </summary>
        private void HandlePositionEdited(object sender, EditModeEventArgs e) {
            NumericListViewItem view = sender as NumericListViewItem;
            if (view != null) {
                if (view.IsEditing) {
                    switch (view.Tag.ToString().Length > 0 ? view.Tag.ToString()[0] : ' ') {
                        case 'f':
                            this.SpmeConfigurationModel.CurrentEditedParameter = ConfigureSpmeToolScreenModel.SpmeParameterType.FiberAlignment;
                            break;

                        case 's':
                            this.SpmeConfigurationModel.CurrentEditedParameter = ConfigureSpmeToolScreenModel.SpmeParameterType.StandbyPositionOffset;
                            break;
                    }
                    this.SpmeConfigurationModel.StartEditingPosition();
                }
                else {
                    // CancelEdit discards the edit in the model, and any other reason confirms it.
                    if (e.Reason == EditModeChangeReason.CancelEdit) {
                        this.SpmeConfigurationModel.EndEditingPosition(false);
                    }
                    else {
                        this.SpmeConfigurationModel.EndEditingPosition(true);
                    }
                    // Reset so later value changes outside an edit are attributed to no parameter.
                    this.SpmeConfigurationModel.CurrentEditedParameter = ConfigureSpmeToolScreenModel.SpmeParameterType.None;
                }
            }
        }
    }
}
