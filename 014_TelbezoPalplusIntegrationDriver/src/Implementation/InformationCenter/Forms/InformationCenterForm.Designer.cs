namespace Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter.Forms
{
    partial class InformationCenterForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.informationCenterControl = new Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter.Forms.InformationCenterControl();
            this.DesktopNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.DesktopNotifyIconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenRobotInfomationCenterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.DesktopNotifyIconContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.informationCenterControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(568, 320);
            this.panel2.TabIndex = 3;
            // 
            // informationCenterControl
            // 
            this.informationCenterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationCenterControl.Location = new System.Drawing.Point(0, 0);
            this.informationCenterControl.Name = "informationCenterControl";
            this.informationCenterControl.Size = new System.Drawing.Size(568, 320);
            this.informationCenterControl.TabIndex = 1;
            // 
            // DesktopNotifyIcon
            // 
            this.DesktopNotifyIcon.ContextMenuStrip = this.DesktopNotifyIconContextMenuStrip;
            this.DesktopNotifyIcon.Text = "Robot Information Center";
            // 
            // DesktopNotifyIconContextMenuStrip
            // 
            this.DesktopNotifyIconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenRobotInfomationCenterMenuItem});
            this.DesktopNotifyIconContextMenuStrip.Name = "DesktopNotifyIconContextMenuStrip";
            this.DesktopNotifyIconContextMenuStrip.Size = new System.Drawing.Size(239, 48);
            // 
            // OpenRobotInfomationCenterMenuItem
            // 
            this.OpenRobotInfomationCenterMenuItem.Name = "OpenRobotInfomationCenterMenuItem";
            this.OpenRobotInfomationCenterMenuItem.Size = new System.Drawing.Size(238, 22);
            this.OpenRobotInfomationCenterMenuItem.Text = "Open Robot Infomation Center";
            // 
            // InformationCenterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 320);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "InformationCenterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Robot Information Center";
            this.panel2.ResumeLayout(false);
            this.DesktopNotifyIconContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private InformationCenterControl informationCenterControl;
        internal System.Windows.Forms.NotifyIcon DesktopNotifyIcon;
        internal System.Windows.Forms.ContextMenuStrip DesktopNotifyIconContextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem OpenRobotInfomationCenterMenuItem;
    }
}
