using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    partial class ImportScriptScreenView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FormattedListView importScriptList;
        private Label label1;
        private Label instructionInfolabel;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportScriptScreenView));
            this.importScriptList = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.label1 = new System.Windows.Forms.Label();
            this.instructionInfolabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // importScriptList
            // 
            this.importScriptList.BackColor = System.Drawing.SystemColors.Window;
            this.importScriptList.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.importScriptList.DrawGrid = true;
            resources.ApplyResources(this.importScriptList, "importScriptList");
            this.importScriptList.ItemHeight = 28;
            this.importScriptList.Name = "importScriptList";
            this.importScriptList.SelectedColor = System.Drawing.Color.LightBlue;
            this.importScriptList.ShowTopSeparator = true;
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
            // ImportScriptScreenView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.instructionInfolabel);
            this.Controls.Add(this.importScriptList);
            this.Name = "ImportScriptScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
