namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    partial class RenameMachineObjectWithChildrenWizardScreenView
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
            this.infoTextLabel = new System.Windows.Forms.Label();
            this._renameObjectList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // infoTextLabel
            // 
            this.infoTextLabel.Location = new System.Drawing.Point(3, 3);
            this.infoTextLabel.Name = "infoTextLabel";
            this.infoTextLabel.Size = new System.Drawing.Size(234, 41);
            this.infoTextLabel.Text = "label1";
            // 
            // _renameObjectList
            // 
            this._renameObjectList.BackColor = System.Drawing.SystemColors.Window;
            this._renameObjectList.DrawGrid = true;
            this._renameObjectList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this._renameObjectList.ItemHeight = 24;
            this._renameObjectList.Location = new System.Drawing.Point(0, 48);
            this._renameObjectList.Name = "_renameObjectList";
            this._renameObjectList.SelectedColor = System.Drawing.Color.LightBlue;
            this._renameObjectList.ShowTopSeparator = true;
            this._renameObjectList.Size = new System.Drawing.Size(240, 146);
            this._renameObjectList.TabIndex = 1;
            this._renameObjectList.Text = "formattedListView1";
            this._renameObjectList.TextMargin = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 197);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 73);
            this.label1.Text = "";
            // 
            // RenameModulesWizardScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._renameObjectList);
            this.Controls.Add(this.infoTextLabel);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "RenameModulesWizardScreenView";
            this.Size = new System.Drawing.Size(240, 270);
            this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.Label infoTextLabel;
		private Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView _renameObjectList;
		private System.Windows.Forms.Label label1;
    }
}
