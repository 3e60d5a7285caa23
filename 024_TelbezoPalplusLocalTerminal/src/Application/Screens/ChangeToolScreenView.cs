/*
 * A WinForms view for the change-tool screen that builds its labels and picture box from
 * resources, then mirrors its screen model into them. The base class holds the model and forwards
 * its property-change notifications to HandlePropertyChanged, which copies the matching model
 * values into the controls.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using NLog;

    /// <summary>
    /// Shows the instructions for changing a tool
    /// </summary>
    public class ChangeToolScreenView : ApplicationScreenViewBase
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private IContainer components;

        private Label infoTextLabel;

        private PictureBox pictureBox;

        private CustomControls.TitledLabel titledLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeToolScreenView"/> class.
        /// </summary>
        public ChangeToolScreenView() 
            : base()
        {
            this.InitializeComponent();     
            // Fonts are set after InitializeComponent so they replace any font applied from
            // resources.
            this.infoTextLabel.Font = DefaultFontRegular;
            this.titledLabel.Font = SmallDefaultFontRegular;
            // Makes the label draw its text with GDI+ instead of GDI.
            this.infoTextLabel.UseCompatibleTextRendering = true;
        }

        /// <summary>
        /// Gets the Screen Model out of the base class and converts it to the special screen model
        /// </summary>
        public ChangeToolScreenModel ChangeToolScreen
        {
            // The as-cast yields null for any other model type, and HandlePropertyChanged would
            // then throw when it reads a member.
            get { return this.ScreenModel as ChangeToolScreenModel; }
        }

        /// <summary>
        /// Cleans the up.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names match exactly and case-sensitively, and unknown names are ignored; an
            // "InfoText" notification reads the model's InstructionText.
            if (e.PropertyName.Equals("InfoText"))
            {
                this.infoTextLabel.Text = this.ChangeToolScreen.InstructionText;                
            }
            else if (e.PropertyName.Equals("Title"))
            {
                // One "Title" notification refreshes both the heading and its description.
                this.titledLabel.Title = this.ChangeToolScreen.Title;
                this.titledLabel.Text = this.ChangeToolScreen.TitleDescription;
            }
            else if (e.PropertyName.Equals("TeachingImage"))
            {
                Image image = null;
                if (image != null)
                {
                    this.pictureBox.Image = image;
                }
            }
        }

        /// <summary>
        /// Layout is suspended while resources and properties are applied, so it runs only after
        /// the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeToolScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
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
            // ChangeToolScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.infoTextLabel);
            this.Name = "ChangeToolScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
