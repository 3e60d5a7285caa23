using System.Drawing;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public class CheckNeedlePenetrationScreenView : ApplicationScreenViewBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label infoTextLabel;
        private FormattedListView parameterList;
        private PictureBox pictureBox;
        private TitledLabel titledLabel;

        /// <summary>
        /// Creates a new instance of the CheckNeedlePenetrationScreenView class.
        /// </summary>
        public CheckNeedlePenetrationScreenView()
        {
            InitializeComponent();

            UseScreenControlNavigation = false;
            parameterList.CaptionFont = DefaultFontRegular;
            parameterList.Font = DefaultFontRegular;
            titledLabel.Font = SmallDefaultFontRegular;
            infoTextLabel.UseCompatibleTextRendering = true;
        }

        /// <summary>
        /// Gets the screen model as a CheckNeedlePenetrationScreenModel.
        /// </summary>
        public CheckNeedlePenetrationScreenModel CheckNeedlePenetrationScreenModel
        {
            get
            {
                return ScreenModel as CheckNeedlePenetrationScreenModel;
            }
        }

        /// <summary>
        /// Handle property changed events.
        /// </summary>
        /// <param name="sender">The screen model.</param>
        /// <param name="e">The event data.</param>
        protected override void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("InfoText"))
            {
                infoTextLabel.Text = CheckNeedlePenetrationScreenModel.InfoText;
            }
            else if (e.PropertyName.Equals("PenetrationDepth"))
            {
                if (parameterList.Count == 0)
                {
                    CreateNeedlePenetrationParameterView();
                }
                else
                {
                    UpdateNeedlePenetrationView();
                }
            }
            else if (e.PropertyName.Equals("CanBeEdited"))
            {
                foreach (var item in parameterList.Items)
                {
                    item.IsReadOnly = CheckNeedlePenetrationScreenModel.CanBeEdited ? false : true;
                }

                if (parameterList.Count > 0)
                {
                    parameterList.SelectedIndex = 0;
                }
            }
            else if (e.PropertyName.Equals("ParameterEdit"))
            {
                var item = parameterList.SelectedItem as NumericListViewItem;
                if (item != null && item.IsEditing)
                {
                    item.CancelEdit();
                }
            }
            else if (e.PropertyName.Equals("TitleText"))
            {
                titledLabel.Title = CheckNeedlePenetrationScreenModel.Title;
                titledLabel.Text = CheckNeedlePenetrationScreenModel.TitleDescription;
            }
            else if (e.PropertyName.Equals("ImageChanged"))
            {
                var image = CheckNeedlePenetrationScreenModel.TeachingImage;
                if (image != null)
                {
                    pictureBox.Image = image;
                    pictureBox.Visible = true;
                }
                else
                {
                    pictureBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Creates a numeric parameter view for needle penetration.
        /// </summary>
        private void CreateNeedlePenetrationParameterView()
        {
            if (CheckNeedlePenetrationScreenModel != null)
            {
                parameterList.SuspendUpdates();
                var fixUnitNumberFormatter = new AbsolutePrecisionFixUnitNumberFormatter();

                var penetrationDepth = new NumericListViewItem
                {
                    Formatter = fixUnitNumberFormatter,
                    SlowMode = true,
                    DataObject = CheckNeedlePenetrationScreenModel.PenetrationDepth,
                    Caption = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.DisplayName,
                    MinValue = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.MinValue,
                    MaxValue = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.MaxValue,
                    IncrementValue = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.IncrementValue,
                    Unit = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.Unit,
                    Value = CheckNeedlePenetrationScreenModel.PenetrationDepth.ValueSI,
                    IsReadOnly = CheckNeedlePenetrationScreenModel.CanBeEdited ? false : true
                };
                penetrationDepth.EditModeChanged += HandlePositionEdited;
                penetrationDepth.ValueChanged += HandlePositionChanged;

                parameterList.AddItem(penetrationDepth);

                parameterList.SelectedIndex = 0;

                parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Updates NumericListViewItem for the needle penetration depth.
        /// </summary>
        private void UpdateNeedlePenetrationView()
        {
            if (CheckNeedlePenetrationScreenModel != null)
            {
                var items = System.Linq.Enumerable.ToArray(parameterList.Items);
                parameterList.SuspendUpdates();

                var penetrationDepthItem = items[0] as NumericListViewItem;

                if (penetrationDepthItem != null)
                {
                    penetrationDepthItem.MaxValue = CheckNeedlePenetrationScreenModel.PenetrationDepthDescription.MaxValue;
                    penetrationDepthItem.Value = CheckNeedlePenetrationScreenModel.PenetrationDepth.ValueSI;
                    penetrationDepthItem.IsReadOnly = CheckNeedlePenetrationScreenModel.CanBeEdited ? false : true;
                }
                
                parameterList.ResumeUpdates(true);
            }
        }

        /// <summary>
        /// Position value changed event handler.
        /// </summary>
        /// <param name="sender">Parameter list view item.</param>
        /// <param name="e">Event args.</param>
        private void HandlePositionChanged(object sender, System.EventArgs e)
        {
            var faroItem = sender as NumericListViewItem;
            if (faroItem != null && faroItem.IsEditing)
            {
                CheckNeedlePenetrationScreenModel.PenetrationDepth =
                    new Base.Units.Quantity(faroItem.Value, faroItem.Unit.SIUnit);
                CheckNeedlePenetrationScreenModel.CheckNeedlePenetration();
            }
        }

        /// <summary>
        /// Handle editing of the position in the list view.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event data.</param>
        private void HandlePositionEdited(object sender, EditModeEventArgs e)
        {
            var faroItem = sender as NumericListViewItem;
            if (faroItem != null)
            {
                CheckNeedlePenetrationScreenModel.IsInEditMode = faroItem.IsEditing;
                if (faroItem.IsEditing)
                {
                    CheckNeedlePenetrationScreenModel.StartEditingPosition();
                }
                else
                {
                    if (e.Reason == EditModeChangeReason.CancelEdit)
                    {
                        CheckNeedlePenetrationScreenModel.EndEditingPosition(false);
                    }
                    else
                    {
                        CheckNeedlePenetrationScreenModel.EndEditingPosition(true);
                    }
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckNeedlePenetrationScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.titledLabel = new Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel();
            this.parameterList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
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
            // ConfigureSpmeToolScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Controls.Add(this.parameterList);
            this.Name = "ConfigureSpmeToolScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
