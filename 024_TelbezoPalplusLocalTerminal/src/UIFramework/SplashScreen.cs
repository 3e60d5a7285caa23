/*
 * Borderless, topmost splash window with five text slots stacked at the top and a 0-to-100
 * progress bar at the bottom. Writing to a slot refreshes the form at once, so the text appears
 * even while the calling thread is busy and not processing messages.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// The terminal's splash screen: a small window with text lines and a progress bar.
    /// </summary>
    public class SplashScreen : ISplashScreen
    {
        private const int SlotCount = 5;

        private readonly Form form;
        private readonly Label[] slots = new Label[SlotCount];
        private readonly ProgressBar progressBar;

        public SplashScreen()
        {
            form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                TopMost = true,
                ClientSize = new Size(300, 160)
            };
            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Minimum = 0, Maximum = 100 };
            form.Controls.Add(progressBar);
            // Added in reverse because the last top-docked control added ends up topmost. This
            // puts slot 0 at the top and slot 4 directly above the progress bar.
            for (int i = SlotCount - 1; i >= 0; i--)
            {
                slots[i] = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
                form.Controls.Add(slots[i]);
            }
        }

        public int ProgressPercent
        {
            get { return progressBar.Value; }
            // Clamped to the bar's 0-to-100 range before assignment. For example, 150 shows 100
            // and -5 shows 0.
            set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); }
        }

        public void Show()
        {
            form.Show();
            // Refresh paints the form immediately rather than waiting for the message loop.
            form.Refresh();
        }

        public void Hide()
        {
            form.Hide();
        }

        public void Write(int slotIndex, string text)
        {
            // Indexes outside 0 to 4 are ignored without error.
            if (slotIndex >= 0 && slotIndex < SlotCount)
            {
                slots[slotIndex].Text = text;
                form.Refresh();
            }
        }

        public void Clear(int slotIndex)
        {
            Write(slotIndex, string.Empty);
        }

        public void Clear()
        {
            // Unlike Write, clearing all slots does not refresh, so the change shows on the next
            // repaint.
            foreach (var slot in slots)
            {
                slot.Text = string.Empty;
            }
        }

        public void Dispose()
        {
            // Disposing the form also disposes its labels and progress bar.
            form.Dispose();
        }
    }
}
