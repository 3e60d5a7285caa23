namespace Telbezo.Palplus.LocalTerminal.Application.Screens {
    using System.ComponentModel;

    partial class ConfigureSpmeToolScreenView {
        private IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telbezo.Palplus.LocalTerminal.Application.Screens.ConfigureSpmeToolScreenView));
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

        private System.Windows.Forms.Label infoTextLabel;
        private Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView parameterList;
        private System.Windows.Forms.PictureBox pictureBox;
        private Telbezo.Palplus.LocalTerminal.CustomControls.TitledLabel titledLabel;
    }
}
