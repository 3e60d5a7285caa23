/*
 * Shows a teach point as three editable rows (X, Y, Z), along with an info text, a title, column
 * headers and a picture, and keeps them in step with the screen model. HandlePropertyChanged
 * receives the model's notifications by property name. The first teach point notification builds
 * the rows; later ones refresh those rows in place. Editing a row works in three steps:
 * EditModeChanged tells the model which axis is being edited and starts editing, and each
 * ValueChanged swaps that axis into the model's teach point and moves the robot arm. Leaving edit
 * mode ends editing, committing unless the edit was cancelled. Rows are found by their index (0 =
 * X, 1 = Y, 2 = Z), so their order is a fixed rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using NLog;

    /// <summary>
    /// This is the view class of the ParkstationTeach screen.
    /// </summary>
    public class ParkstationTeachScreenView : ApplicationScreenViewBase
    {
        // The logger instance
        private static readonly NLog.Logger logger =
            LogManager.GetLogger("Telbezo.Palplus.LocalTerminal.Application.Screens.TeachParkstationView");

        public ParkstationTeachScreenView()
            : base()
        {
            // The designer method creates every child control, so it has to run before any line
            // below touches a control.
            InitializeComponent();

            UseScreenControlNavigation = false;

            // These fonts are set after InitializeComponent, so they replace the designer's fonts,
            // such as the Tahoma 10 caption font of parameterList.
            infoTextLabel.Font = DefaultFontRegular;
            parameterList.CaptionFont = DefaultFontRegular;
            parameterList.Font = DefaultFontRegular;
            titledLabel.Font = SmallDefaultFontRegular;
            columnHeaderLabels.Font = SmallDefaultFontRegular;
            // With this set, the label draws its text through GDI+ Graphics instead of
            // TextRenderer.
            infoTextLabel.UseCompatibleTextRendering = true;
        }

        #region Properties

        /// <summary>
        /// Gets the model behind this view.
        /// </summary>
        public ParkstationTeachScreenModel ParkstationTeachModel
        {
            get
            {
                // The as-cast yields null when the screen model is absent or of another type;
                // CreateTeachPointView and UpdateTeachPointView check for that before doing
                // anything.
                return ScreenModel as ParkstationTeachScreenModel;
            }
        }

        #endregion Properties

        #region Methods

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names are compared with case-sensitive, ordinal string equality, and a notification
            // whose name matches no branch is ignored.
            if (e.PropertyName.Equals("InfoText"))
            {
                infoTextLabel.Text = ParkstationTeachModel.InfoText;
            }
            else if (e.PropertyName.Equals("TitleText"))
            {
                // The one "TitleText" notification refreshes both the title and its description.
                titledLabel.Title = ParkstationTeachModel.Title;
                titledLabel.Text = ParkstationTeachModel.TitleDescription;
            }
            else if (e.PropertyName.Equals("ColumnHeader"))
            {
                // Update the column header
                this.columnHeaderLabels.ColumnHeaderLeft =
                    ParkstationTeachModel.ColumnHeaderPosition;
                this.columnHeaderLabels.ColumnHeaderMiddle =
                    ParkstationTeachModel.ColumnHeaderActualTeachPoint;

                this.columnHeaderLabels.ColumnHeaderRight =
                    this.ParkstationTeachModel.ColumnHeaderNeedleGuide;
            }
            else if (e.PropertyName.Equals("TeachPoint") || e.PropertyName.Equals("ActualTeachPoint"))
            {
                // An empty list means the rows have not been built yet. The first TeachPoint or
                // ActualTeachPoint notification creates them, and later ones only update them, so
                // the event handlers are attached once per row.
                if (parameterList.Count == 0)
                {
                    CreateTeachPointView();
                }
                else
                {
                    UpdateTeachPointView();
                }
            }
            else if (e.PropertyName.Equals("CanBeEdited"))
            {
                UpdateCanBeEdited(ParkstationTeachModel.CanBeEdited);
            }
            else if (e.PropertyName.Equals("ParameterEdit"))
            {
                TeachPointListViewItem selectedItem
                    = parameterList.SelectedItem as TeachPointListViewItem;

                // This drops an edit in progress on the selected row, and does nothing if no row
                // is selected or the selected row is not in edit mode.
                if (selectedItem != null && selectedItem.IsEditing)
                {
                    selectedItem.CancelEdit();
                }
            }
            // 画像更新時
            else if (e.PropertyName.Equals("TeachPicture"))
            {
                Image teachImage = ParkstationTeachModel.TeachingImage;
                // A null image leaves the picture that is already shown in place.
                if (teachImage != null)
                {
                    // Set a new image
                    pictureBox.Image = teachImage;
                }
            }
           
        }

        /// <summary>
        /// Creates the content of the TeachPoint item in the parameterList.
        /// </summary>
        private void CreateTeachPointView()
        {
            if (ParkstationTeachModel != null)
            {
                // Determine if the teach point can be edited
                bool isReadOnly = !ParkstationTeachModel.CanBeEdited;

                // The three additions are bracketed by SuspendUpdates and ResumeUpdates, so the
                // list refreshes once, after all rows are in place.
                parameterList.SuspendUpdates();

                // We need a formatter
                AbsolutePrecisionNumberFormatter formatter =
                    new AbsolutePrecisionNumberFormatter();

                // Put the x-position in the parameter list
                TeachPointListViewItem xPosItem = new TeachPointListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = ParkstationTeachModel.TeachPointUnit,
                    Caption = "X",
                    // The x-position item will be identified by this tag
                    Tag = "xPosition",
                    MinValue = ParkstationTeachModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.X).ValueSI,
                    MaxValue = ParkstationTeachModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.X).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = ParkstationTeachModel.TeachPointUnit,
                    Value = ParkstationTeachModel.TeachPoint.X,
                };
                // The handlers are attached only here, and this method runs only while the list is
                // empty, so no row gets a handler twice.
                xPosItem.EditModeChanged += HandlePositionEdited;
                xPosItem.ValueChanged += HandlePositionChanged;
                xPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.X;
                xPosItem.IsReadOnly = isReadOnly;
                parameterList.AddItem(xPosItem);

                // Put the y-position in the parameter list
                TeachPointListViewItem yPosItem = new TeachPointListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = ParkstationTeachModel.TeachPointUnit,
                    Caption = "Y",
                    // The y-position item will be identified by this tag
                    Tag = "yPosition",
                    MinValue = ParkstationTeachModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Y).ValueSI,
                    MaxValue = ParkstationTeachModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Y).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = ParkstationTeachModel.TeachPointUnit,
                    Value = ParkstationTeachModel.TeachPoint.Y,
                };
                yPosItem.EditModeChanged += HandlePositionEdited;
                yPosItem.ValueChanged += HandlePositionChanged;
                yPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.Y;
                yPosItem.IsReadOnly = isReadOnly;
                parameterList.AddItem(yPosItem);

                // Put the z-position in the parameter list
                TeachPointListViewItem zPosItem = new TeachPointListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = ParkstationTeachModel.TeachPointUnit,
                    Caption = "Z",
                    // The z-position item will be identified by this tag
                    Tag = "zPosition",
                    MinValue = ParkstationTeachModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Z).ValueSI,
                    MaxValue = ParkstationTeachModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Z).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = ParkstationTeachModel.TeachPointUnit,
                    Value = ParkstationTeachModel.TeachPoint.Z,
                };
                zPosItem.EditModeChanged += HandlePositionEdited;
                zPosItem.ValueChanged += HandlePositionChanged;
                zPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.Z;
                zPosItem.IsReadOnly = isReadOnly;
                parameterList.AddItem(zPosItem);

                // Passing true to ResumeUpdates applies the suspended changes now that the three
                // rows exist.
                parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// This method updates the TeachPoint item in the parameterList.
        /// </summary>
        private void UpdateTeachPointView()
        {
            if (ParkstationTeachModel != null)
            {
                // Determine if the teach point can be edited
                bool isReadOnly = !ParkstationTeachModel.CanBeEdited;

                // The code below reads indexes 0 to 2 from this snapshot, so the list must already
                // hold the three rows from CreateTeachPointView; fewer items would throw
                // IndexOutOfRangeException.
                FormattedListViewItem[] oldTeachPoints =
                    parameterList.Items.ToArray<FormattedListViewItem>();

                parameterList.SuspendUpdates();

                // Update the x-position item
                TeachPointListViewItem xPosItem
                       = oldTeachPoints[0] as TeachPointListViewItem;
                // If an item at this index is not a TeachPointListViewItem, the cast gives null
                // and that axis is skipped.
                if (xPosItem != null)
                {
                    xPosItem.Value = ParkstationTeachModel.TeachPoint.X;
                    // The requested point and the actual point are refreshed together, so the two
                    // columns of a row always come from the same notification.
                    xPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.X;

                    xPosItem.IsReadOnly = isReadOnly;
                }

                // Update the y-position item
                TeachPointListViewItem yPosItem
                       = oldTeachPoints[1] as TeachPointListViewItem;
                if (yPosItem != null)
                {
                    yPosItem.Value = ParkstationTeachModel.TeachPoint.Y;
                    yPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.Y;

                    yPosItem.IsReadOnly = isReadOnly;
                }

                // Update the z-position item
                TeachPointListViewItem zPosItem
                       = oldTeachPoints[2] as TeachPointListViewItem;
                if (zPosItem != null)
                {
                    zPosItem.Value = ParkstationTeachModel.TeachPoint.Z;
                    zPosItem.SavedValue = ParkstationTeachModel.ActualTeachPoint.Z;

                    zPosItem.IsReadOnly = isReadOnly;
                }

                parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// This method updates the IsReadOnly property of the parameter list items.
        /// </summary>
        private void UpdateCanBeEdited(bool canBeEdited)
        {
            // Editability works on two levels: the list as a whole is enabled or disabled, and
            // each item's IsReadOnly is also set.
            bool isReadOnly = !canBeEdited;
            parameterList.Enabled = canBeEdited;
            if (canBeEdited)
            {
                // Focus is given only when editing becomes possible, so the first row selected
                // below can be used at once.
                parameterList.Focus();
            }

            foreach (FormattedListViewItem item in parameterList.Items)
            {
                item.IsReadOnly = isReadOnly;
            }

            if (isReadOnly)
            {
                // A selection index of -1 clears the selection while the rows are read-only.
                parameterList.SelectedIndex = -1;
            }
            else
            {
                // In an empty list, no row can be selected, so the selection is left as it is.
                if (parameterList.Count > 0)
                {
                    parameterList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// This method handles the ValueChanged events raised by TeachPointListViewItems.
        /// </summary>
        private void HandlePositionChanged(object sender, EventArgs e)
        {
            TeachPointListViewItem teachPointsItem =
                sender as TeachPointListViewItem;

            // Value changes raised while the row is not in edit mode are ignored, so they never
            // move the arm.
            if (teachPointsItem != null && teachPointsItem.IsEditing)
            {
                Vector newTeachPoint = ParkstationTeachModel.TeachPoint;

                // oldTeachPoint keeps the current point, so the two axes that are not being edited
                // are taken from it.
                Vector oldTeachPoint = newTeachPoint;

                // The axis comes from the model's InEditingPositionAxis, which
                // HandlePositionEdited sets, not from the sender. For example, if Y is being
                // edited, the current point is (0.1, 0.0, 0.3) and the row's value is 0.25, the
                // new point is (0.1, 0.25, 0.3) in the SI unit of TeachPointUnit.
                switch (ParkstationTeachModel.InEditingPositionAxis)
                {
                    case RobotAxis.X:
                        newTeachPoint = new Vector(teachPointsItem.Value, oldTeachPoint.Y, oldTeachPoint.Z, ParkstationTeachModel.TeachPointUnit.SIUnit);
                        break;
                    case RobotAxis.Y:
                        newTeachPoint = new Vector(oldTeachPoint.X, teachPointsItem.Value, oldTeachPoint.Z, ParkstationTeachModel.TeachPointUnit.SIUnit);
                        break;
                    case RobotAxis.Z:
                        newTeachPoint = new Vector(oldTeachPoint.X, oldTeachPoint.Y, teachPointsItem.Value, ParkstationTeachModel.TeachPointUnit.SIUnit);
                        break;
                    // For any other axis, the point stays as it is, but it is still assigned and
                    // the arm is still moved.
                    default:
                        break;
                }

                // The model gets the new point before MoveRobotArm is called, so the move uses the
                // edited value.
                ParkstationTeachModel.TeachPoint = newTeachPoint;

                ParkstationTeachModel.MoveRobotArm();
            }
        }

        /// <summary>
        /// This method handles the EditModeChanged events raised by TeachPointListViewItems.
        /// </summary>
        private void HandlePositionEdited(object sender, EditModeEventArgs e)
        {
            TeachPointListViewItem teachPointsItem =
                sender as TeachPointListViewItem;

            if (teachPointsItem != null)
            {
                // Entering edit mode maps the row to an axis by comparing it with Equals against
                // items 0, 1 and 2 of the list.
                if (teachPointsItem.IsEditing)
                {
                    FormattedListViewItem[] itemList
                        = parameterList.Items.ToArray<FormattedListViewItem>();

                    if (teachPointsItem.Equals(itemList[0]))
                    {
                        ParkstationTeachModel.InEditingPositionAxis = RobotAxis.X;
                    }
                    else if (teachPointsItem.Equals(itemList[1]))
                    {
                        ParkstationTeachModel.InEditingPositionAxis = RobotAxis.Y;
                    }
                    else if (teachPointsItem.Equals(itemList[2]))
                    {
                        ParkstationTeachModel.InEditingPositionAxis = RobotAxis.Z;
                    }

                    // StartEditingPosition is called even if the row matched none of the three
                    // items; in that case InEditingPositionAxis keeps its earlier value.
                    ParkstationTeachModel.StartEditingPosition();
                }
                else
                {
                    // Leaving edit mode commits the edit for every reason except CancelEdit; for
                    // example, a cancelled edit passes false.
                    ParkstationTeachModel.EndEditingPosition(e.Reason != EditModeChangeReason.CancelEdit);
                }
            }
        }

        #endregion Methods

        #region Vorlagen für Benutzercode

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only when called with disposing set to true and when
            // the container exists; the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ParkstationTeachScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.parameterList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.titledLabel = new Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel();
            this.columnHeaderLabels = new Telbezo.Palplus.LocalTerminal.CustomControls.ColumnHeaderLabels();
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
            // columnHeaderLabels
            // 
            resources.ApplyResources(this.columnHeaderLabels, "columnHeaderLabels");
            this.columnHeaderLabels.Name = "columnHeaderLabels";
            // 
            // ParkstationTeachScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.columnHeaderLabels);
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Controls.Add(this.parameterList);
            this.Name = "ParkstationTeachScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        private IContainer components;
        private Label infoTextLabel;
        /// <summary>
        /// Holds the X, Y and Z teach point rows at indexes 0, 1 and 2, in that order.
        /// </summary>
        private FormattedListView parameterList;
        private PictureBox pictureBox;
        private TitledLabel titledLabel;
        private ColumnHeaderLabels columnHeaderLabels;

        #endregion Vom Komponenten-Designer generierter Code

        #endregion Vorlagen für Benutzercode
    }
}
