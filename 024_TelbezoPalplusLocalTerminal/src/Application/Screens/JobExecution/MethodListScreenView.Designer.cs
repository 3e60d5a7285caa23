namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    partial class MethodListScreenView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodListScreenView));
            this.methodListContainer = new Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView();
            this.SuspendLayout();
            // 
            // methodListContainer
            // 
            this.methodListContainer.BackColor = System.Drawing.SystemColors.Window;
            this.methodListContainer.DrawGrid = true;
            resources.ApplyResources(this.methodListContainer, "methodListContainer");
            this.methodListContainer.ItemHeight = 24;
            this.methodListContainer.Name = "methodListContainer";
            this.methodListContainer.SelectedColor = System.Drawing.Color.LightBlue;
            // 
            // MethodListScreenView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.methodListContainer);
            this.Name = "MethodListScreenView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        private Telbezo.Palplus.LocalTerminal.CustomControls.FormattedListView methodListContainer;
    }
}
