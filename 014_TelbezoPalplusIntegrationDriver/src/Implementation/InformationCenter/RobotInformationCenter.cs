using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter.Forms;
using Telbezo.Palplus.Integration.Driver.Settings;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter
{
    /// <summary>
    /// The robot information center of a driver: panels with the issues of the connected robot
    /// (pending messages from the configuration validation, desktop apps), a window showing them
    /// and a desktop (tray) icon.
    /// </summary>
    public class RobotInformationCenter : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Title of the panel about the desktop applications.
        /// </summary>
        internal static readonly string DesktopAppsInformationPanel = "Desktop Apps";

        /// <summary>
        /// Title of the panel with the pending (system and validation) messages.
        /// </summary>
        internal static readonly string PendingMessagesInformationPanel = "Pending Messages";

        private readonly PalPlusDriver _driver;
        private readonly List<InformationCenterPanelModel> _panelModels = new List<InformationCenterPanelModel>();
        private InformationCenterForm _form;
        private RobotInformationCenterIconMode _iconMode = RobotInformationCenterIconMode.ShownOnIssueOnly;
        private string _title;

        internal RobotInformationCenter(PalPlusDriver driver)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            _driver = driver;
            _panelModels.Add(new InformationCenterPanelModel(DesktopAppsInformationPanel));
            PendingMessagesModel = new InformationCenterPanelModel(PendingMessagesInformationPanel);
            _panelModels.Add(PendingMessagesModel);
            foreach (var model in _panelModels)
            {
                model.Changed += PanelModelChanged;
            }
            UpdateTitle();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal IEnumerable<InformationCenterPanelModel> PanelModels
        {
            get { return _panelModels; }
        }

        internal InformationCenterPanelModel PendingMessagesModel { get; private set; }

        internal bool IsConnected { get; private set; }

        internal bool HasIssues
        {
            get { return _panelModels.Any(m => m.PanelVisibility != InformationCenterPanelVisibility.Disabled && m.Messages.Any()); }
        }

        /// <summary>
        /// The window title: tells whether issues need attention or the robot is not connected.
        /// </summary>
        internal string Title
        {
            get { return _title; }
            private set
            {
                if (_title == value)
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        internal RobotInformationCenterIconMode ShowDesktopInformationCenterIcon
        {
            get { return _iconMode; }
            set
            {
                _iconMode = value;
                UpdateIcon();
            }
        }

        /// <summary>
        /// Starts following the driver.
        /// </summary>
        internal void Connect()
        {
            if (IsConnected)
            {
                return;
            }
            _driver.DriverStatusChanged += DriverStatusChanged;
            IsConnected = true;
            UpdateTitle();
            // A driver that is to show its information center shows it once it is connected.
            ShowInformationCenter();
        }

        internal void Disconnect()
        {
            if (!IsConnected)
            {
                return;
            }
            _driver.DriverStatusChanged -= DriverStatusChanged;
            IsConnected = false;
            UpdateTitle();
        }

        /// <summary>
        /// Validates the configuration of the robot; the result goes to the pending messages panel.
        /// </summary>
        internal void ValidateConfiguration()
        {
            PendingMessagesModel.SetValidationResult(_driver.Services.GetConfigurationService().ValidateConfiguration());
        }

        /// <summary>
        /// Shows the information center window.
        /// </summary>
        internal void ShowInformationCenter()
        {
            if (_form == null)
            {
                _form = new InformationCenterForm(this);
                _form.Text = Title;
                _form.OpenRobotInfomationCenterMenuItem.Click += (sender, e) => ShowInformationCenter();
                UpdateIcon();
            }
            _form.Show();
            _form.Activate();
        }

        public void Dispose()
        {
            Disconnect();
            if (_form != null)
            {
                _form.DesktopNotifyIcon.Visible = false;
                _form.Dispose();
                _form = null;
            }
        }

        private void DriverStatusChanged(object sender, DriverStatusEventArgs e)
        {
            UpdateTitle();
        }

        private void PanelModelChanged(object sender, EventArgs e)
        {
            UpdateTitle();
            UpdateIcon();
            OnPropertyChanged("PanelModels");
        }

        private void UpdateTitle()
        {
            if (!IsConnected)
            {
                Title = ControlsResources.RobotInformationCenter_Title + " - " + ControlsResources.RobotInformationCenter_NotConnected;
            }
            else
            {
                Title = HasIssues ? ControlsResources.RobotInformationCenter_Title2 : ControlsResources.RobotInformationCenter_Title;
            }
        }

        private void UpdateIcon()
        {
            if (_form == null)
            {
                return;
            }
            _form.DesktopNotifyIcon.Icon = TerminalImages.RobotInformationCenter;
            _form.DesktopNotifyIcon.Text = ControlsResources.RobotInformationCenter_Title;
            _form.DesktopNotifyIcon.Visible = _iconMode == RobotInformationCenterIconMode.AlwaysShow || HasIssues;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A panel of the information center: its title, how it pops up and its messages.
    /// </summary>
    internal class InformationCenterPanelModel
    {
        private IList<IValidationMessage> _messages = new List<IValidationMessage>();
        private InformationCenterPanelVisibility _panelVisibility = InformationCenterPanelVisibility.WithPopUpOnErrorOnly;

        internal InformationCenterPanelModel(string title)
        {
            Title = title;
        }

        internal event EventHandler Changed;

        internal string Title { get; private set; }

        internal InformationCenterPanelVisibility PanelVisibility
        {
            get { return _panelVisibility; }
            set
            {
                _panelVisibility = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        internal IEnumerable<IValidationMessage> Messages
        {
            get { return _messages; }
        }

        /// <summary>
        /// Replaces the messages of the panel by the result of a validation.
        /// </summary>
        internal void SetValidationResult(IEnumerable<IValidationMessage> result)
        {
            _messages = result == null ? new List<IValidationMessage>() : result.ToList();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
