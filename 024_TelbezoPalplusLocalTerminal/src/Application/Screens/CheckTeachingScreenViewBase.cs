/*
 * A Windows Forms view for a check-teaching screen that shows a titled header, an instruction
 * text, a picture and a read-only list of the X, Y and Z teach point coordinates. It gets its data
 * by casting the screen model and reacts to the model's property-changed notifications. The first
 * TeachPoint notification builds the three numeric rows, using axis limits from the robot arm
 * model. Later TeachPoint notifications only rewrite those rows' values. InitializeComponent
 * creates the controls, and the constructor then replaces their fonts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class CheckTeachingScreenViewBase : ApplicationScreenViewBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label infoTextLabel;
        private FormattedListView parameterList;
        private System.Windows.Forms.PictureBox pictureBox;
        private TitledLabel titledLabel;

        public CheckTeachingScreenViewBase()
        {
            InitializeComponent();

            //set UseScreenControlNavigation to false. => Add UserActions
            UseScreenControlNavigation = false;

            // The fonts are set after InitializeComponent so they override the Tahoma caption font
            // that the designer code assigns.
            parameterList.Font = DefaultFontRegular;
            parameterList.CaptionFont = DefaultFontRegular;

            titledLabel.Font = SmallDefaultFontRegular;
            infoTextLabel.Font = DefaultFontRegular;
            infoTextLabel.UseCompatibleTextRendering = true;
        }

        public CheckTeachingScreenModelBase CheckTeachingScreenModel
        {
            // Returns null when the screen model is missing or of another type; the two teach
            // point methods check for that, this handler does not.
            get { return ScreenModel as CheckTeachingScreenModelBase; }
        }

        /// <summary>
        /// Handles changes of the screen model's values.
        /// </summary>
        protected override void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each name is tested separately with a case-sensitive comparison, so a notification
            // updates only the control whose name matches exactly.
            if (e.PropertyName.Equals("InfoText"))
            {
                infoTextLabel.Text = CheckTeachingScreenModel.InfoText;
            }
            if (e.PropertyName.Equals("TitleText"))
            {
                titledLabel.Title = CheckTeachingScreenModel.Title;
                titledLabel.Text = CheckTeachingScreenModel.TitleDescription;
            }
            if (e.PropertyName.Equals("TeachPoint"))
            {
                // An empty list means the rows were never built; building them again would append
                // three more rows rather than replace the existing ones.
                if (parameterList.Count == 0)
                {
                    CreateTeachPointView();
                }
                else
                {
                    UpdateTeachPointView();
                }
            }
            if (e.PropertyName.Equals("TeachPicture"))
            {
                var image = CheckTeachingScreenModel.TeachingImage;
                // A null image leaves the previously shown picture in place.
                if (image != null)
                {
                    pictureBox.Image = image;
                }
            }
        }

        /// <summary>
        /// Creates the teach point view.
        /// </summary>
        private void CreateTeachPointView()
        {
            if (CheckTeachingScreenModel != null)
            {
                // Updates are suspended while the three rows are added and resumed with a single
                // refresh at the end.
                parameterList.SuspendUpdates();

                // One formatter instance is shared by all three rows.
                var formatter = new AbsolutePrecisionNumberFormatter();

                // The editable range comes from the arm's lower and upper X axis limits, read as
                // SI values.
                var xItem = new NumericListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = CheckTeachingScreenModel.TeachPointUnit,
                    Caption = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TerminalResources.FieldName_Position, "X"),
                    Tag = "xPosition",
                    MinValue = CheckTeachingScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.X).ValueSI,
                    MaxValue = CheckTeachingScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.X).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = CheckTeachingScreenModel.TeachPointUnit,
                    Value = CheckTeachingScreenModel.TeachPoint.X
                };
                xItem.EditModeChanged += HandlePositionEdited;
                xItem.ValueChanged += HandlePositionChanged;
                // Rows are read-only, so the screen only displays the taught position.
                xItem.IsReadOnly = true;
                parameterList.AddItem(xItem);

                var yItem = new NumericListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = CheckTeachingScreenModel.TeachPointUnit,
                    Caption = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TerminalResources.FieldName_Position, "Y"),
                    Tag = "yPosition",
                    MinValue = CheckTeachingScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Y).ValueSI,
                    MaxValue = CheckTeachingScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Y).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = CheckTeachingScreenModel.TeachPointUnit,
                    Value = CheckTeachingScreenModel.TeachPoint.Y
                };
                yItem.EditModeChanged += HandlePositionEdited;
                yItem.ValueChanged += HandlePositionChanged;
                yItem.IsReadOnly = true;
                parameterList.AddItem(yItem);

                var zItem = new NumericListViewItem()
                {
                    Formatter = formatter,
                    SlowMode = true,
                    DataObject = CheckTeachingScreenModel.TeachPointUnit,
                    Caption = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        TerminalResources.FieldName_Position, "Z"),
                    Tag = "zPosition",
                    MinValue = CheckTeachingScreenModel.RobotArmModel.GetLowerAxisLimit(RobotAxis.Z).ValueSI,
                    MaxValue = CheckTeachingScreenModel.RobotArmModel.GetUpperAxisLimit(RobotAxis.Z).ValueSI,
                    IncrementValue = 0.0001,
                    Unit = CheckTeachingScreenModel.TeachPointUnit,
                    Value = CheckTeachingScreenModel.TeachPoint.Z
                };
                zItem.EditModeChanged += HandlePositionEdited;
                zItem.ValueChanged += HandlePositionChanged;
                zItem.IsReadOnly = true;
                parameterList.AddItem(zItem);


                // Preselects the first row, X.
                parameterList.SelectedIndex = 0;

                parameterList.ResumeUpdates(true);
            }
        }

        private void UpdateTeachPointView()
        {
            if (CheckTeachingScreenModel != null)
            {
                // Indexes 0, 1 and 2 rely on the X, Y, Z order in which CreateTeachPointView added
                // the rows.
                var items = parameterList.Items.ToArray();
                parameterList.SuspendUpdates();

                // The as-cast skips a row that is not a NumericListViewItem instead of throwing.
                var xItem = items[0] as NumericListViewItem;
                if (xItem != null)
                {
                    xItem.Value = CheckTeachingScreenModel.TeachPoint.X;
                    // Read-only is set again on every update, so the row stays non-editable even
                    // if something changed it in between.
                    xItem.IsReadOnly = true;
                }

                var yItem = items[1] as NumericListViewItem;
                if (yItem != null)
                {
                    yItem.Value = CheckTeachingScreenModel.TeachPoint.Y;
                    yItem.IsReadOnly = true;
                }

                var zItem = items[2] as NumericListViewItem;
                if (zItem != null)
                {
                    zItem.Value = CheckTeachingScreenModel.TeachPoint.Z;
                    zItem.IsReadOnly = true;
                }

                parameterList.ResumeUpdates(true);
            }
        }

        private void HandlePositionChanged(object sender, EventArgs e)
        {
        }


        private void HandlePositionEdited(object sender, EditModeEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose; the finalizer path,
            // with disposing false, leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and positions come from the resource manager through ApplyResources; the
        /// fixed properties here are defaults that the constructor partly overrides.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkstationTeachScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.parameterList = new FormattedListView();
            this.titledLabel = new TitledLabel();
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
            // CheckTeachingScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Controls.Add(this.parameterList);
            this.Name = "CheckTeachingScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
