using System;
using System.Windows.Forms;
using SharpShell.SharpPreviewHandler;
using ShellMethodPreview.Properties;

namespace ShellMethodPreview
{
    /// <summary>
    /// The ChronosMethodPreviewControl is a Windows control which displays Chronos method files.
    /// </summary>
    public class ChronosMethodPreviewControl : PreviewHandlerControl
    {
        public ChronosMethodPreviewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The inner control reads the file and writes any error into its description label instead
        /// of throwing.
        /// </summary>
        public void DoPreview(String selectedFilePath)
        {
            mRealPreview.DoPreview(selectedFilePath);
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through Controls; components holds only
            // non-visual designer items.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChronosMethodPreviewControl));
            this.mRealPreview = new GeneralMethodInfoControl();
            this.SuspendLayout();
            // 
            // mRealPreview
            // 
            resources.ApplyResources(this.mRealPreview, "mRealPreview");
            this.mRealPreview.Name = "mRealPreview";
            // 
            // ChronosMethodPreviewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.mRealPreview);
            this.Name = "ChronosMethodPreviewControl";
            this.ResumeLayout(false);

        }

        #endregion

        #region ShellPreviewHost Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The same display control serves the property page, so preview and page show identical
        /// content.
        /// </summary>
        private GeneralMethodInfoControl mRealPreview;
        #endregion
    }
}
