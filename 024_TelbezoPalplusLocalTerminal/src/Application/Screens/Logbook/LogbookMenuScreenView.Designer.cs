using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.Logbook {
    partial class LogbookMenuScreenView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FormattedListView messageListContainer;
        private Label infoText;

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
            this.messageListContainer = new FormattedListView();
            this.infoText = new Label();
            this.SuspendLayout();
            // 
            // messageListContainer
            // 
            this.messageListContainer.BackColor = System.Drawing.SystemColors.Window;
            this.messageListContainer.CaptionFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.messageListContainer.DrawGrid = true;
            this.messageListContainer.ItemHeight = 24;
            this.messageListContainer.Location = new System.Drawing.Point(0, 0);
            this.messageListContainer.Name = "messageListContainer";
            this.messageListContainer.SelectedColor = System.Drawing.Color.LightBlue;
            this.messageListContainer.SelectedIndex = -1;
            this.messageListContainer.ShowBottomSeparator = false;
            this.messageListContainer.ShowTopSeparator = false;
            this.messageListContainer.Size = new System.Drawing.Size(240, 148);
            this.messageListContainer.TabIndex = 0;
            this.messageListContainer.TextMargin = 5;
            // 
            // infoText
            // 
            this.infoText.BackColor = System.Drawing.SystemColors.Window;
            this.infoText.Location = new System.Drawing.Point(3, 151);
            this.infoText.Name = "infoText";
            this.infoText.Size = new System.Drawing.Size(234, 38);
            this.infoText.Text = Telbezo.Palplus.Resources.TerminalResources.InfoText_LoadingMessagesTakesTime;
            // 
            // LogbookMenuScreenView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.messageListContainer);
            this.Controls.Add(this.infoText);
            this.Name = "LogbookMenuScreenView";
            this.Size = new System.Drawing.Size(240, 270);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
