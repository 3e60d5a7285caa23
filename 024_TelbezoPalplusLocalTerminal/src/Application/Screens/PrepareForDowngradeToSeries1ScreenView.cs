using System.Drawing;
using System.Windows.Forms;
using NLog;
using System.ComponentModel;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// This screen is shown as confirmation about the downgrade to Series1
    /// </summary>
    public class PrepareForDowngradeToSeries1ScreenView : ApplicationScreenViewBase
    {
        /// <summary>
        /// Initializes the screen
        /// </summary>
        public PrepareForDowngradeToSeries1ScreenView()
        {
            InitializeComponent();

            UseScreenControlNavigation = false;

            instructionInfolabel.Font = DefaultFontRegular;
            helpLabel.Font = DefaultFontRegular;

            // Compatible rendering draws these labels with GDI+ (Graphics) instead of GDI
            // TextRenderer.
            instructionInfolabel.UseCompatibleTextRendering = true;
            helpLabel.UseCompatibleTextRendering = true;
        }

        /// <summary>
        /// Gets the screen model
        /// </summary>
        public PrepareForDowngradeToSeries1ScreenModel DowngradeToSeries1ScreenModel
        {
            // Null when the bound model is of another type.
            get { return ScreenModel as PrepareForDowngradeToSeries1ScreenModel; }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the model.
        /// </summary>
        /// <param name="sender">Refers to the object (model) that sends the event.</param>
        /// <param name="e">Refers to the event arguments.</param>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Labels are filled only through these change keys. The model raises both when the
            // screen is shown. A non-null PropertyName is expected here.
            if (e.PropertyName.Equals(PrepareForDowngradeToSeries1ScreenModel.IntstructionTextChanged))
            {
                instructionInfolabel.Text = DowngradeToSeries1ScreenModel.InstructionText;
            }
            else if (e.PropertyName.Equals(PrepareForDowngradeToSeries1ScreenModel.HelpTextChanged))
            {
                helpLabel.Text = DowngradeToSeries1ScreenModel.HelpText;
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: components is disposed only when it was created.
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareForDowngradeToSeries1ScreenView));
            this.label1 = new System.Windows.Forms.Label();
            this.instructionInfolabel = new System.Windows.Forms.Label();
            this.helpLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // instructionInfolabel
            // 
            resources.ApplyResources(this.instructionInfolabel, "instructionInfolabel");
            this.instructionInfolabel.Name = "instructionInfolabel";
            // 
            // helpLabel
            // 
            resources.ApplyResources(this.helpLabel, "helpLabel");
            this.helpLabel.Name = "helpLabel";
            // 
            // PrepareForDowngradeToSeries1ScreenView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.instructionInfolabel);
            this.Name = "PrepareForDowngradeToSeries1ScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Private design components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Private Design component
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// It is the label to show the instruction text
        /// </summary>
        private System.Windows.Forms.Label instructionInfolabel;

        /// <summary>
        /// It is the label to show the help text
        /// </summary>
        private System.Windows.Forms.Label helpLabel;

        /// <summary>
        /// Defines Logger instance
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(PrepareForDowngradeToSeries1ScreenView).FullName);
    }
}
