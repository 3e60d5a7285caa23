using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// The terminal's surface: the current screen above the menu bar and the status bar.
    /// </summary>
    public class TerminalControl : UserControl
    {
        private readonly Panel contentPanel;
        private IScreenView contentControl;

        public TerminalControl()
        {
            contentPanel = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.Window };
            MenuBar = new MenuBar { Dock = DockStyle.Bottom };
            StatusBar = new StatusBar { Dock = DockStyle.Bottom };
            Controls.Add(contentPanel);
            Controls.Add(MenuBar);
            Controls.Add(StatusBar);
        }

        public StatusBar StatusBar { get; private set; }

        public MenuBar MenuBar { get; private set; }

        /// <summary>
        /// Gets or sets the screen shown; it fills the area above the bars.
        /// </summary>
        public IScreenView ContentControl
        {
            get { return contentControl; }
            set
            {
                if (contentControl == value)
                {
                    return;
                }

                contentControl = value;
                contentPanel.SuspendLayout();
                contentPanel.Controls.Clear();
                var control = value as Control;
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    contentPanel.Controls.Add(control);
                    control.Focus();
                }

                contentPanel.ResumeLayout();
            }
        }
    }
}
