using System;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Main window of the terminal: it sees every key pressed in it before its controls do. Keys
    /// pressed in any other window of the application (dialogs, pop-ups) are reported through the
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

                // Keys of a KeyPreviewForm reach its own KeyDown and KeyUp events.
                var control = Control.FromHandle(m.HWnd);
                if (control != null && control.FindForm() is KeyPreviewForm)
                {
                    return false;
                }

                var handler = down ? GlobalKeyDown : GlobalKeyUp;
                if (handler != null)
                {
                    handler(control, new KeyEventArgs((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys));
                }

                return false;
            }
        }
    }
}
