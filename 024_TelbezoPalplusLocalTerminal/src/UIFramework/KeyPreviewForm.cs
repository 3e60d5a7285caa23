using System;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Main window of the terminal: it sees every key pressed in it before its controls do. Keys
    /// pressed in any window of the application, this one included, are reported through the
    /// static global key events.
    /// </summary>
    public class KeyPreviewForm : Form
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        static KeyPreviewForm()
        {
            System.Windows.Forms.Application.AddMessageFilter(new GlobalKeyFilter());
        }

        public KeyPreviewForm()
        {
            KeyPreview = true;
        }

        public static event KeyEventHandler GlobalKeyDown;

        public static event KeyEventHandler GlobalKeyUp;

        private sealed class GlobalKeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
                bool up = m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP;
                if (!down && !up)
                {
                    return false;
                }

                // Every key is reported, so keys pressed in a KeyPreviewForm count as user activity
                // too. Its F11, F3 and Snapshot act through the global key events only, so they are
                // kept from its own KeyDown and KeyUp events.
                var control = Control.FromHandle(m.HWnd);
                var key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
                var handler = down ? GlobalKeyDown : GlobalKeyUp;
                if (handler != null)
                {
                    handler(control, new KeyEventArgs(key | Control.ModifierKeys));
                }

                return (key == Keys.F11 || key == Keys.F3 || key == Keys.Snapshot) && control != null && control.FindForm() is KeyPreviewForm;
            }
        }
    }
}
