/*
 * Shows a RobotInformationCenter in a window whose title follows the center's Title property. The
 * constructor hands the center to the embedded control and subscribes to its changes. The Disposed
 * handler removes that subscription and drops the center and control, so a disposed form no longer
 * receives updates. A user close only hides the window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter.Forms
{
    public partial class InformationCenterForm : Form
    {
        private RobotInformationCenter _center;

        public InformationCenterForm(RobotInformationCenter center)
        {
            InitializeComponent();
            _center = center;
            informationCenterControl.InformationCenter = center;
            _center.PropertyChanged += center_PropertyChanged;
            Disposed += InformationCenterForm_Disposed;
        }

        private void InformationCenterForm_Disposed(object sender, EventArgs e)
        {
            Disposed -= InformationCenterForm_Disposed;
            if (_center != null)
            {
                _center.PropertyChanged -= center_PropertyChanged;
                _center = null;
            }
            if (informationCenterControl != null)
            {
                informationCenterControl.Dispose();
                informationCenterControl = null;
            }
        }

        private void center_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Title")
            {
                return;
            }
            Action action = delegate
            {
                Text = _center.Title;
            };
            // The event may be raised on a non-UI thread, so the title update is marshalled with
            // Invoke when needed; Invoke blocks the raising thread until the UI thread has run it.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// A user close only hides the window and cancels the close, so the form survives and can be
        /// shown again from the tray; other closes such as application exit or session end proceed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            FormClosingEventArgs closingArgs = e as FormClosingEventArgs;
            // Closing events that do not carry FormClosingEventArgs are treated like a user close
            // and also only hide the window.
            if (closingArgs != null && closingArgs.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            Hide();
            e.Cancel = true;
        }

        private void Finish_Click(object sender, EventArgs e)
        {
            // A Close from code is reported as a user close, so OnClosing hides the form rather
            // than ending it.
            Close();
        }
    }
}
