namespace Telbezo.Palplus.Integration.Controls.Forms
{
    partial class TrayStatusControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost1 = new Telbezo.Palplus.Integration.Controls.Base.ElementHost2();
            this.control = new Telbezo.Palplus.Integration.Controls.WPF.TrayStatusControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(779, 762);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.control;
            // 
            // TrayStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "TraySelectionControl";
            this.Size = new System.Drawing.Size(779, 762);
            this.ResumeLayout(false);
        }

        private Telbezo.Palplus.Integration.Controls.Base.ElementHost2 elementHost1;
        private Telbezo.Palplus.Integration.Controls.WPF.TrayStatusControl control;
    }
}
