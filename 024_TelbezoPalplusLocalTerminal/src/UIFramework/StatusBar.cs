/*
 * Lays out a 20-pixel bar of four left-docked picture boxes followed by a label that fills the
 * rest, and exposes each image and the label text as properties. The status icon and the message
 * icon each have their own timer. Setting an on-time stops that timer and makes the icon visible;
 * for a positive value it then restarts the timer at that interval, and every tick flips the
 * icon's visibility. The timers are not child controls, so the panel's own disposal releases them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Bottom line of the terminal: status icon, USB, message and access level icons and the
    /// status text. An icon with an on-time blinks with that period in milliseconds.
    /// </summary>
    public class StatusBar : Panel
    {
        private readonly PictureBox statusIcon = CreateIcon();
        private readonly PictureBox usbIcon = CreateIcon();
        private readonly PictureBox messageIcon = CreateIcon();
        private readonly PictureBox accessLevelIcon = CreateIcon();
        /// <summary>
        /// AutoEllipsis ends text that does not fit with an ellipsis, so it does not run past the
        /// bar.
        /// </summary>
        private readonly Label statusLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, which lets the handlers below change
        /// Visible directly.
        /// </summary>
        private readonly Timer statusBlinkTimer = new Timer();
        private readonly Timer messageBlinkTimer = new Timer();
        private int iconOnTime;
        private int messageIconOnTime;

        public StatusBar()
        {
            Height = 20;
            // Docked controls are laid out from the end of the collection. Adding them in reverse
            // therefore puts the status icon leftmost, then USB, message and access level, and the
            // fill label takes the remaining width.
            Controls.Add(statusLabel);
            Controls.Add(accessLevelIcon);
            Controls.Add(messageIcon);
            Controls.Add(usbIcon);
            Controls.Add(statusIcon);
            // Each tick flips visibility. With an on-time of 500 the icon is shown for 500 ms and
            // hidden for 500 ms, so a full blink takes one second.
            statusBlinkTimer.Tick += (sender, args) => statusIcon.Visible = !statusIcon.Visible;
            messageBlinkTimer.Tick += (sender, args) => messageIcon.Visible = !messageIcon.Visible;
        }

        public string StatusText
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        public Image StatusIcon
        {
            get { return statusIcon.Image; }
            set { statusIcon.Image = value; }
        }

        public Image UsbIcon
        {
            get { return usbIcon.Image; }
            set { usbIcon.Image = value; }
        }

        public Image MessageIcon
        {
            get { return messageIcon.Image; }
            set { messageIcon.Image = value; }
        }

        public Image AccessLevelIcon
        {
            get { return accessLevelIcon.Image; }
            set { accessLevelIcon.Image = value; }
        }

        /// <summary>
        /// Gets or sets the blink period of the status icon (0: steady).
        /// </summary>
        public int IconOnTime
        {
            get { return iconOnTime; }
            set
            {
                iconOnTime = value;
                SetBlinking(statusBlinkTimer, statusIcon, value);
            }
        }

        /// <summary>
        /// Gets or sets the blink period of the message icon (0: steady).
        /// </summary>
        public int MessageIconOnTime
        {
            get { return messageIconOnTime; }
            set
            {
                messageIconOnTime = value;
                SetBlinking(messageBlinkTimer, messageIcon, value);
            }
        }

        private static void SetBlinking(Timer timer, PictureBox icon, int onTime)
        {
            // The icon is shown after the timer stops, so a change to 0 or a negative value leaves
            // it steadily visible rather than stuck hidden mid-blink.
            timer.Stop();
            icon.Visible = true;
            // The check also keeps 0 and negative values away from Interval, which accepts only
            // values of 1 or more.
            if (onTime > 0)
            {
                timer.Interval = onTime;
                timer.Start();
            }
        }

        private static PictureBox CreateIcon()
        {
            return new PictureBox { Dock = DockStyle.Left, Width = 20, SizeMode = PictureBoxSizeMode.Zoom };
        }

        protected override void Dispose(bool disposing)
        {
            // The timers are not in Controls, so the base call would not dispose them; without
            // these calls a running timer would keep ticking.
            if (disposing)
            {
                statusBlinkTimer.Dispose();
                messageBlinkTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
