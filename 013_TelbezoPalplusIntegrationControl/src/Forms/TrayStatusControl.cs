/*
 * Windows Forms wrapper that hosts a WPF tray status control and implements IDataCollectorControl.
 * Configuration arrives as a TrayConfiguration or a UserControlDataPacket. Runtime data then comes
 * in through Update, UpdateVialStatus and UpdateStatusMessage, and the inner control reports the
 * selected sample position through a forwarded event. The state is kept in the inner control and
 * its view model, not in this wrapper.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Controls.WPF;
using Telbezo.Palplus.Integration.Controls.Wpf;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
namespace Telbezo.Palplus.Integration.Controls.Forms
{
    public partial class TrayStatusControl : System.Windows.Forms.UserControl, IDataCollectorControl
    {
        public TrayStatusControl()
        {
            InitializeComponent();
            // Only one sample can be selected at a time, which matches the single
            // SelectedSamplePosition this wrapper exposes.
            this.control.MultiSelection = false;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            if (!RecreatingHandle)
            {
                Dispose();
            }
        }

        public bool ShowConcecutiveSampleIndex
        {
            get { return control.ShowConcecutiveSampleIndex; }
            set { control.ShowConcecutiveSampleIndex = value; }
        }

        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<TrayConfiguration>();
        }

        public TrayConfiguration Configuration
        {
            get { return control.Configuration; }
            set { control.Configuration = value; }
        }

        /// <summary>
        /// Handlers are added to and removed from the inner control's event directly, so this
        /// wrapper keeps no copy and the handlers receive whatever arguments the inner control
        /// raises.
        /// </summary>
        public event EventHandler<TraySampleSelectedEventArgs> SelecetdSamplePositionChanged
        {
            add { this.control.SelecetdSamplePositionChanged += value; }
            remove { this.control.SelecetdSamplePositionChanged -= value; }
        }

        public ISamplePosition SelectedSamplePosition
        {
            get { return control.SelectedSamplePosition; }
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            control.Update(collectorDataPackage);
        }

        public void UpdateVialStatus(ISamplePosition position, VialStates status, string batchId, string id, string info, string error, string log)
        {
            // Packs the separate status fields into one SamplePositionHistory entry before passing
            // it to the inner control.
            control.UpdateVialStatus(position, SamplePositionHistory.Create(status, batchId, id, info, error, log));
        }

        public void UpdateStatusMessage(string message)
        {
           control.ViewModel.StatusMessage = message;
        }

        public string SelectedTrayHolder
        {
            get { return control.SelectedTrayHolder; }
            set { control.SelectedTrayHolder = value; }
        }

        public bool UseVialHistory
        {
            get { return control.UseVialHistory; }
            set { control.UseVialHistory = value; }
        }

        public bool HideStatusMessage
        {
            get { return control.HideStatusMessage; }
            set { control.HideStatusMessage = value; }
        }

        public IEnumerable<string> TrayHolderNames
        {
            get { return control.TrayHolderNames; }
        }

        public void MeasureDesiredSize()
        {
            control.MeasureDesiredSize();
        }

        public System.Windows.Size DesiredSize
        {
            get { return control.DesiredSize; }
        }

        public void ResetVialStats()
        {
            // Reset is applied as a vial state through ApplyPositionVialStats, and the
            // configuration is left as it is.
            control.ApplyPositionVialStats(VialStates.Reset);
        }
    }
}
