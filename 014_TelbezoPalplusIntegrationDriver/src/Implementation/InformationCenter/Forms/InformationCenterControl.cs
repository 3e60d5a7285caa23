/*
 * Displays an information center's messages in a single-column details list and lets the user ask
 * the center to validate its configuration. Each panel that is not disabled gets one list group.
 * Assigning InformationCenter moves the PropertyChanged subscription to the new center and refills
 * the list. Every later change refills it again on the UI thread. Dispose drops the subscription,
 * since the center's event would otherwise keep referencing this control.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.Integration.Driver.Settings;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter.Forms
{
    /// <summary>
    /// Shows the panels of a <see cref="RobotInformationCenter"/> with their messages, and lets
    /// the user validate the robot configuration.
    /// </summary>
    public class InformationCenterControl : UserControl
    {
        private readonly ListView messagesView;
        private readonly Button validateButton;
        private RobotInformationCenter informationCenter;

        public InformationCenterControl()
        {
            messagesView = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HeaderStyle = ColumnHeaderStyle.None
            };
            // Headers are hidden, so the single column only needs a width. Its 540 pixels stay
            // fixed and do not follow the control's width.
            messagesView.Columns.Add(string.Empty, 540);
            validateButton = new Button
            {
                Dock = DockStyle.Bottom,
                Text = ControlsResources.RobotInformationCenter_ValidateConfiguration
            };
            // WinForms docks controls in reverse z-order, so the button added last takes the
            // bottom edge first and the list fills the rest.
            validateButton.Click += ValidateButtonClick;
            Controls.Add(messagesView);
            Controls.Add(validateButton);
        }

        /// <summary>
        /// The information center shown.
        /// </summary>
        internal RobotInformationCenter InformationCenter
        {
            get { return informationCenter; }
            set
            {
                // Unsubscribing from the old center first keeps a replaced center from still
                // refreshing this control.
                if (informationCenter != null)
                {
                    informationCenter.PropertyChanged -= InformationCenterPropertyChanged;
                }
                informationCenter = value;
                if (informationCenter != null)
                {
                    informationCenter.PropertyChanged += InformationCenterPropertyChanged;
                }
                // This also runs when the new value is null, which leaves the list empty.
                UpdateMessages();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed path touches the center. The field is nulled so a refresh queued
            // earlier by BeginInvoke finds no center and just clears the list.
            if (disposing && informationCenter != null)
            {
                informationCenter.PropertyChanged -= InformationCenterPropertyChanged;
                informationCenter = null;
            }
            base.Dispose(disposing);
        }

        private void InformationCenterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyChanged may be raised on a worker thread. BeginInvoke queues the refresh on
            // the UI thread without blocking the raiser. Any property change triggers a full
            // rebuild, whatever its name.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateMessages));
            }
            else
            {
                UpdateMessages();
            }
        }

        private void UpdateMessages()
        {
            // Items and groups are rebuilt from scratch each time, so no stale row or group
            // survives a change.
            messagesView.Items.Clear();
            messagesView.Groups.Clear();
            if (informationCenter == null)
            {
                return;
            }
            // Only Disabled panels are skipped; every other visibility is shown. Example: three
            // panels with one disabled give two groups.
            foreach (var panel in informationCenter.PanelModels.Where(p => p.PanelVisibility != InformationCenterPanelVisibility.Disabled))
            {
                var group = new ListViewGroup(panel.Title);
                messagesView.Groups.Add(group);
                // An empty panel still gets one placeholder row, because a ListView group with no
                // items shows no heading.
                if (!panel.Messages.Any())
                {
                    messagesView.Items.Add(new ListViewItem(ControlsResources.RobotInformationCenter_No_current_issues_reported, group));
                }
                foreach (var message in panel.Messages)
                {
                    // Each row reads as the severity, a colon and the text GetMessage returns for
                    // the message's own topic.
                    messagesView.Items.Add(new ListViewItem(message.Severity + ": " + message.GetMessage(message.Topic), group));
                }
            }
        }

        private void ValidateButtonClick(object sender, EventArgs e)
        {
            if (informationCenter == null)
            {
                return;
            }
            // Any exception from validation is shown in a message box owned by this control rather
            // than escaping the click handler.
            try
            {
                informationCenter.ValidateConfiguration();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ControlsResources.RobotInformationCenter_Title);
            }
        }
    }
}
