using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
	/// <summary>
	/// CustomPopup class
	/// </summary>
	internal sealed class CustomPopup : Form
	{
		private const int SW_NOACTIVATE = 4;
		
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOACTIVATE = 0x0010;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
			int x, int y, int cx, int cy, int flags);
		
		private readonly CustomToolTip _toolTip;
		private Timer _closingTimer;

		IntPtr HWND_TOPMOST = new IntPtr(-1);


		/// <summary>
		/// Initialize an CustomPopup.
		/// </summary>
		/// <param name="toolTip">Owner of this form.</param>
		/// <param name="location">Client coordinates point.</param>
		internal CustomPopup(CustomToolTip toolTip, Point location, System.Drawing.Size size)
		{
			_toolTip = toolTip;

			Paint += Painting;

			// Do not activate this form.
			TopMost = false;
			ControlBox = false;
			MaximizeBox = false;
			MinimizeBox = false;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			if (_toolTip.Control != null)
			{
				// Set owner form.
				Form owner = _toolTip.Control.FindForm();
				owner?.AddOwnedForm(this);
			}
			// Reading Handle creates the window here. SW_NOACTIVATE shows it without taking focus
			// from the list's form.
			// user32 is there on Windows only; elsewhere (Mono) the managed calls show the popup and
			// keep it on top.
			bool hasUser32 = Environment.OSVersion.Platform != PlatformID.Unix && Environment.OSVersion.Platform != PlatformID.MacOSX;
			if (hasUser32)
			{
				ShowWindow(Handle, SW_NOACTIVATE);
			}
			else
			{
				Visible = true;
			}

			// Set location
			this.Location = _toolTip.TopLevelControl.PointToScreen(location);
			this.Size = size;
			this.BackColor = _toolTip.BackColor;
			// HWND_TOPMOST with SWP_NOSIZE and SWP_NOMOVE raises the popup above non-topmost
			// windows without activating it, and keeps the location and size set just before.
			if (hasUser32)
			{
				SetWindowPos(Handle, HWND_TOPMOST, Left, Top, Width, Height, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
			}
			else
			{
				TopMost = true;
			}

			// Setup auto-closing
			if (_toolTip.EnableAutoClose)
				SetupClosingTimer();
		}

		internal void DoClose()
		{
			if (_toolTip.Control != null)
			{
				Form owner = _toolTip.Control.FindForm();
				owner?.RemoveOwnedForm(this);
			}
			Close();
		}

		/// <summary>
		/// Overrides the default Dispose method.
		/// </summary>
		/// <param name="disposing">
		/// Value determining wheter it is disposing or not.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _closingTimer != null)
			{
				_closingTimer.Dispose();
				_closingTimer = null;
			}
			base.Dispose(disposing);
		}

		#region - Auto-closing -

		private void SetupClosingTimer()
		{
			// A Windows Forms timer rejects an interval below 1, so an AutoClose of zero or less
			// throws here when auto-close is enabled.
			_closingTimer = new Timer { Interval = _toolTip.AutoClose };
			_closingTimer.Tick += AutoClosing;
			_closingTimer.Enabled = true;
		}

		#endregion - Auto-closing -

		#region - Event handlers -

		private void Painting(object sender, PaintEventArgs args)
		{
			// If the list has lost its selection by the time of painting, the popup closes instead
			// of drawing.
			if (_toolTip.SelectedItem != null)
			{
				Graphics g = args.Graphics;
				_toolTip.InvokeDraw(g, ClientRectangle);
			}
			else
			{
				DoClose();
			}
		}

		private void AutoClosing(object sender, EventArgs e)
		{
			DoClose();
		}

		#endregion - Event handlers -
	}
}
