/*
 * Shows a robot reference-tool teach point as three editable numeric rows (X, Y, Z) next to an
 * info label, a titled header and a picture, all fed from a ReferenceToolScreenModel. The view
 * reacts to the model's property-changed notifications by name: the first "TeachPoint"
 * notification builds the rows and later ones only refresh their values. When the user edits a
 * row, HandlePositionEdited tells the model which axis is being edited and starts or ends editing.
 * HandlePositionChanged then writes the edited value into that axis of the teach point and asks
 * the model to move the arm. The axis must therefore be recorded on the edit-mode change before
 * value changes arrive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// ReferenceToolScreenView: The view class of the robot reference tool teach screen.
    /// </summary>
    public class ReferenceToolScreenView : ApplicationScreenViewBase
    {
        #region Member Fields

        /// <summary>
        /// Holds designer-created components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label infoTextLabel;
        /// <summary>
        /// Holds the three teach point rows in X, Y, Z order; UpdateTeachPointView reads them by
        /// index 0, 1 and 2.
        /// </summary>
        private FormattedListView parameterList;
        private PictureBox pictureBox;
        private TitledLabel titledLabel;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Creates a new instance of ReferenceToolScreenView
        /// </summary>
        public ReferenceToolScreenView()
        {
            // Must run first, because the control fields stay null until InitializeComponent
            // creates them.
            this.InitializeComponent();
            this.UseScreenControlNavigation = false;

            // These base-class fonts replace the fonts the designer code assigns, including the
            // Tahoma caption font set on parameterList.
            this.infoTextLabel.Font = this.DefaultFontRegular;
            this.parameterList.Font = this.DefaultFontRegular;
            this.parameterList.CaptionFont = this.DefaultFontRegular;
            this.titledLabel.Font = this.SmallDefaultFontRegular;
            this.infoTextLabel.UseCompatibleTextRendering = true;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the corpspecific ReferenceToolScreenModel.
        /// </summary>
        public ReferenceToolScreenModel ReferenceToolScreenModel
        {
            // Returns null when ScreenModel is not a ReferenceToolScreenModel; only
            // CreateTeachPointView and UpdateTeachPointView check for that.
            get { return this.ScreenModel as ReferenceToolScreenModel; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles the property changed event of the screen model.
        /// </summary>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications are matched by exact, case-sensitive property name; a name not listed
            // here is ignored.
            if (e.PropertyName.Equals("InfoText"))
            {
                this.infoTextLabel.Text = this.ReferenceToolScreenModel.InfoText;
            }
            else if (e.PropertyName.Equals("TitleText"))
            {
                // The single "TitleText" notification refreshes both the title and its
                // description.
                this.titledLabel.Title = this.ReferenceToolScreenModel.Title;
                this.titledLabel.Text = this.ReferenceToolScreenModel.TitleDescription;
            }
            else if (e.PropertyName.Equals("TeachPoint"))
            {
                // An empty list means the rows have not been built yet, so the first teach point
                // notification creates them and every later one updates them in place.
                if (this.parameterList.Count == 0)
                {
                    this.CreateTeachPointView();
                }
                else
                {
                    this.UpdateTeachPointView();
                }
            }
            else if (e.PropertyName.Equals("CanBeEdited"))
            {
                // Applies the edit permission to every row, then moves the selection back to the
                // first row if there is one.
                foreach (var item in this.parameterList.Items)
                {
                    item.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                }

                if (this.parameterList.Count > 0)
                {
                    this.parameterList.SelectedIndex = 0;
                }
            }
            else if (e.PropertyName.Equals("ParameterEdit"))
            {
                // A "ParameterEdit" notification aborts an edit in progress on the selected row;
                // it does nothing when no row is being edited.
                var selectedItem = this.parameterList.SelectedItem as NumericListViewItem;
                if (selectedItem != null && selectedItem.IsEditing)
                {
                    selectedItem.CancelEdit();
                }
            }
            else if (e.PropertyName.Equals("TeachPicture"))
            {
                var image = this.ReferenceToolScreenModel.TeachingImage;
                // A null image leaves the previously shown picture in place.
                if (image != null)
                {
                    this.pictureBox.Image = image;
                }
            }
        }

        /// <summary>
        /// Creates the teach point view.
        /// </summary>
        private void CreateTeachPointView()
        {
            if (this.ReferenceToolScreenModel != null)
            {
                // Suspends redrawing so the three rows are added as one batch; it is paired with
                // ResumeUpdates(true) at the end.
                this.parameterList.SuspendUpdates();

                // One formatter instance is shared by all three rows.
                AbsolutePrecisionNumberFormatter formatter = new AbsolutePrecisionNumberFormatter();

                NumericListViewItem xPositionItem = new NumericListViewItem();
                xPositionItem.Formatter = formatter;
                xPositionItem.SlowMode = true;
                xPositionItem.DataObject = this.ReferenceToolScreenModel.TeachPointUnit;
                xPositionItem.Caption = string.Format(CultureInfo.InvariantCulture, TerminalResources.FieldName_Position, "X");
                xPositionItem.Tag = "xPosition";
                // For a left arm the X limits are used as they are; otherwise they are negated and
                // swapped so that min stays below max, e.g. lower -0.2 and upper 0.5 give min -0.5
                // and max 0.2.
                if (this.ReferenceToolScreenModel.RobotArmModel.IsLeftArm)
                {
                    xPositionItem.MinValue = this.ReferenceToolScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.X).ValueSI;
                    xPositionItem.MaxValue = this.ReferenceToolScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.X).ValueSI;
                }
                else
                {
                    xPositionItem.MinValue = -this.ReferenceToolScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.X).ValueSI;
                    xPositionItem.MaxValue = -this.ReferenceToolScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.X).ValueSI;
                }

                // Each increment step changes the value by 0.0001.
                xPositionItem.IncrementValue = 0.0001;
                xPositionItem.Unit = this.ReferenceToolScreenModel.TeachPointUnit;
                // The initial value is set before the handlers are attached, so this assignment
                // never reaches HandlePositionChanged.
                xPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.X;
                // The edit-mode handler records the axis and starts or ends editing; the value
                // handler then applies each change while the row is in edit mode.
                xPositionItem.EditModeChanged += new EventHandler<EditModeEventArgs>(HandlePositionEdited);
                xPositionItem.ValueChanged += new EventHandler(this.HandlePositionChanged);
                // Rows are read-only whenever the model reports that the point cannot be edited.
                xPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                this.parameterList.AddItem(xPositionItem);

                NumericListViewItem yPositionItem = new NumericListViewItem();
                yPositionItem.Formatter = formatter;
                yPositionItem.SlowMode = true;
                yPositionItem.DataObject = this.ReferenceToolScreenModel.TeachPointUnit;
                yPositionItem.Caption = string.Format(CultureInfo.InvariantCulture , TerminalResources.FieldName_Position, "Y");
                yPositionItem.Tag = "yPosition";
                // Y and Z use the arm's limits directly for either arm side; only X is mirrored.
                yPositionItem.MinValue = this.ReferenceToolScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Y).ValueSI;
                yPositionItem.MaxValue = this.ReferenceToolScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Y).ValueSI;
                yPositionItem.IncrementValue = 0.0001;
                yPositionItem.Unit = this.ReferenceToolScreenModel.TeachPointUnit;
                yPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.Y;
                yPositionItem.EditModeChanged += new EventHandler<EditModeEventArgs>(HandlePositionEdited);
                yPositionItem.ValueChanged += new EventHandler(this.HandlePositionChanged);
                yPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                this.parameterList.AddItem(yPositionItem);

                NumericListViewItem zPositionItem = new NumericListViewItem();
                zPositionItem.Formatter = formatter;
                zPositionItem.SlowMode = true;
                zPositionItem.DataObject = this.ReferenceToolScreenModel.TeachPointUnit;
                zPositionItem.Caption = string.Format(CultureInfo.InvariantCulture, TerminalResources.FieldName_Position, "Z");
                zPositionItem.Tag = "zPosition";
                zPositionItem.MinValue = this.ReferenceToolScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Z).ValueSI;
                zPositionItem.MaxValue = this.ReferenceToolScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Z).ValueSI;
                zPositionItem.IncrementValue = 0.0001;
                zPositionItem.Unit = this.ReferenceToolScreenModel.TeachPointUnit;
                zPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.Z;
                zPositionItem.EditModeChanged += new EventHandler<EditModeEventArgs>(HandlePositionEdited);
                zPositionItem.ValueChanged += new EventHandler(this.HandlePositionChanged);
                zPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                this.parameterList.AddItem(zPositionItem);

                // Selects the X row once all three rows exist.
                this.parameterList.SelectedIndex = 0;

                this.parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Updates the teach point view.
        /// </summary>
        private void UpdateTeachPointView()
        {
            if (this.ReferenceToolScreenModel != null)
            {
                // Takes a snapshot of the rows and relies on CreateTeachPointView having added
                // exactly the X, Y and Z rows in that order.
                var parameterArray = this.parameterList.Items.ToArray();

                this.parameterList.SuspendUpdates();

                var xPositionItem = parameterArray[0] as NumericListViewItem;
                if (xPositionItem != null)
                {
                    // HandlePositionChanged ignores this assignment unless the row is currently
                    // being edited, so a refresh does not move the arm by itself.
                    xPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.X;
                    // Read-only state is refreshed together with the value, so it tracks
                    // CanBeEdited even without a separate "CanBeEdited" notification.
                    xPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                }

                var yPositionItem = parameterArray[1] as NumericListViewItem;
                if (yPositionItem != null)
                {
                    yPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.Y;
                    yPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                }

                var zPositionItem = parameterArray[2] as NumericListViewItem;
                if (zPositionItem != null)
                {
                    zPositionItem.Value = this.ReferenceToolScreenModel.TeachPoint.Z;
                    zPositionItem.IsReadOnly = this.ReferenceToolScreenModel.CanBeEdited ? false : true;
                }

                this.parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Handles the position changed event.
        /// </summary>
        private void HandlePositionChanged(object sender, EventArgs e)
        {
            var parameterItem = sender as NumericListViewItem;
            // Only changes made while the row is in edit mode are applied; values set by code
            // outside an edit are ignored.
            if (parameterItem != null && parameterItem.IsEditing)
            {
                var newTeachPoint = this.ReferenceToolScreenModel.TeachPoint;

                // Keeps the current point so that the two axes not being edited can be copied into
                // the new vector.
                Vector point = newTeachPoint;

                // The axis comes from InEditingPositionAxis, which HandlePositionEdited sets, not
                // from the sender; e.g. point (0.1, 0.2, 0.3) with Y being edited and a row value
                // of 0.25 gives (0.1, 0.25, 0.3).
                switch (this.ReferenceToolScreenModel.InEditingPositionAxis)
                {
                    case RobotAxis.X:
                        {
                            newTeachPoint = new Vector(parameterItem.Value, point.Y, point.Z, this.ReferenceToolScreenModel.TeachPointUnit.SIUnit);
                            break;
                        }

                    case RobotAxis.Y:
                        {
                            newTeachPoint = new Vector(point.X, parameterItem.Value, point.Z, this.ReferenceToolScreenModel.TeachPointUnit.SIUnit);
                            break;
                        }

                    case RobotAxis.Z:
                        {
                            newTeachPoint = new Vector(point.X, point.Y, parameterItem.Value, this.ReferenceToolScreenModel.TeachPointUnit.SIUnit);
                            break;
                        }
                }

                // The model gets the updated point before it is asked to move, so MoveRobotArm
                // works with the new position; if no case above matched, the unchanged point is
                // assigned and the move is still requested.
                this.ReferenceToolScreenModel.TeachPoint = newTeachPoint;

                this.ReferenceToolScreenModel.MoveRobotArm();
            }
        }

        /// <summary>
        /// Handles the position edited event.
        /// </summary>
        private void HandlePositionEdited(object sender, EditModeEventArgs e)
        {
            var parameterItem = sender as NumericListViewItem;
            if (parameterItem != null)
            {
                // Keeps the model's edit-mode flag in step with the row on both entering and
                // leaving edit mode.
                this.ReferenceToolScreenModel.IsInEditMode = parameterItem.IsEditing;
                if (parameterItem.IsEditing)
                {
                    // The axis is taken from the first character of the row tag, e.g. "yPosition"
                    // gives 'y'; an empty tag gives a space.
                    char tagChar0 = parameterItem.Tag.ToString().Length > 0 ? parameterItem.Tag.ToString()[0] : ' ';
                    switch (tagChar0)
                    {
                        case 'x':
                            this.ReferenceToolScreenModel.InEditingPositionAxis = RobotAxis.X;
                            break;
                        case 'y':
                            this.ReferenceToolScreenModel.InEditingPositionAxis = RobotAxis.Y;
                            break;
                        case 'z':
                            this.ReferenceToolScreenModel.InEditingPositionAxis = RobotAxis.Z;
                            break;
                        // An unknown tag leaves InEditingPositionAxis at its previous value, yet
                        // editing is still started.
                        default:
                            break;
                    }

                    this.ReferenceToolScreenModel.StartEditingPosition();
                }
                else
                {
                    // Only a cancelled edit ends with false; every other reason for leaving edit
                    // mode ends with true.
                    if (e.Reason == EditModeChangeReason.CancelEdit)
                    {
                        this.ReferenceToolScreenModel.EndEditingPosition(false);
                    }
                    else
                    {
                        this.ReferenceToolScreenModel.EndEditingPosition(true);
                    }
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not from a finalizer
            // path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class is disposed last, after this view's own components.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkstationTeachScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.parameterList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.titledLabel = new Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel();
            this.SuspendLayout();
            // 
            // infoTextLabel
            // 
            resources.ApplyResources(this.infoTextLabel, "infoTextLabel");
            this.infoTextLabel.Name = "infoTextLabel";
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            // 
            // parameterList
            // 
            this.parameterList.BackColor = System.Drawing.SystemColors.Window;
            this.parameterList.CaptionFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.parameterList.DrawGrid = true;
            resources.ApplyResources(this.parameterList, "parameterList");
            this.parameterList.ItemHeight = 24;
            this.parameterList.Name = "parameterList";
            this.parameterList.SelectedColor = System.Drawing.Color.LightBlue;
            this.parameterList.SelectedIndex = -1;
            this.parameterList.ShowBottomSeparator = false;
            this.parameterList.ShowTopSeparator = true;
            this.parameterList.TextMargin = 5;
            // 
            // titledLabel
            // 
            this.titledLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.titledLabel, "titledLabel");
            this.titledLabel.DrawLine = true;
            this.titledLabel.Name = "titledLabel";
            this.titledLabel.TabStop = false;
            this.titledLabel.TextMargin = 3;
            this.titledLabel.Title = "";
            // 
            // ParkstationTeachScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Controls.Add(this.parameterList);
            this.Name = "ParkstationTeachScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
