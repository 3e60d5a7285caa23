using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Overlay shown while the terminal is busy loading.
    /// </summary>
    public class LoadingControl : UserControl
    {
        public LoadingControl()
        {
            Size = new Size(100, 100);
            BackColor = SystemColors.Window;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Loading...", TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
