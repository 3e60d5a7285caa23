namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    partial class MountUnmountTeachToolAdapterScreenView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MountUnmountTeachToolAdapterScreenView));
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.titledLabel = new Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // infoTextLabel
            // 
            resources.ApplyResources(this.infoTextLabel, "infoTextLabel");
            this.infoTextLabel.Name = "infoTextLabel";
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
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            // 
            // MountUnmountTeachToolAdapterScreenView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.titledLabel);
            this.Controls.Add(this.infoTextLabel);
            this.Name = "MountUnmountTeachToolAdapterScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label infoTextLabel;
        private CustomControls.TitledLabel titledLabel;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
