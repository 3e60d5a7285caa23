/*
 * Code-behind of a tray status view bound to a TrayStatusViewModel. Collector packages and single
 * vial history entries are passed to the view model, which keeps each position's vial state. A
 * click marks a position, records it as the view model's SelectedPosition and raises
 * SelecetdSamplePositionChanged with its sample position. ApplyPositionVialStats sets one state on
 * every position at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Controls.Wpf;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;

namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Shows the trays of the selected holder with the state of each vial; a click on a position
    /// selects it and raises SelecetdSamplePositionChanged.
    /// </summary>
    public partial class TrayStatusControl : UserControl
    {
        private readonly TrayStatusViewModel viewModel = new TrayStatusViewModel();

        public TrayStatusControl()
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Raised only from a position click, after SelectedPosition has been set.
        /// </summary>
        public event EventHandler<TraySampleSelectedEventArgs> SelecetdSamplePositionChanged;

        public TrayStatusViewModel ViewModel
        {
            get { return viewModel; }
        }

        /// <summary>
        /// False by default, so a click unmarks every other position.
        /// </summary>
        public bool MultiSelection { get; set; }

        public bool ShowConcecutiveSampleIndex { get; set; }

        public TrayConfiguration Configuration
        {
            get { return viewModel.ControlConfiguration; }
            set { viewModel.ControlConfiguration = value; }
        }

        public ISamplePosition SelectedSamplePosition
        {
            // Null while the view model has no selected position.
            get { return viewModel.SelectedPosition != null ? viewModel.SelectedPosition.ToSamplePosition() : null; }
        }

        public string SelectedTrayHolder
        {
            get { return viewModel.SelectedHolder != null ? viewModel.SelectedHolder.Name : null; }
            // An unknown name selects no holder.
            set { viewModel.SelectedHolder = viewModel.Holders.FirstOrDefault(h => h.Name == value); }
        }

        public bool UseVialHistory
        {
            get { return viewModel.UseVialHistory; }
            set { viewModel.UseVialHistory = value; }
        }

        public bool HideStatusMessage
        {
            get { return viewModel.HideStatusMessage; }
            set
            {
                viewModel.HideStatusMessage = value;
                // The flag goes to the view model, and the statusMessage element is collapsed or
                // shown to match it.
                statusMessage.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public IEnumerable<string> TrayHolderNames
        {
            get { return viewModel.Holders.Select(h => h.Name).ToList(); }
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            viewModel.Update(collectorDataPackage);
        }

        public void UpdateVialStatus(ISamplePosition position, SamplePositionHistory historyEntry)
        {
            viewModel.UpdateVialStatus(position, historyEntry);
        }

        /// <summary>
        /// Puts every position of every holder into the state; Reset also clears the histories.
        /// </summary>
        public void ApplyPositionVialStats(VialStates state)
        {
            // Empty slots give null trays and are skipped.
            foreach (var position in viewModel.Holders.SelectMany(h => h.TraysOfSlots).Where(t => t != null).SelectMany(t => t.Positions))
            {
                position.VialState = state;
                if (state == VialStates.Reset)
                {
                    // Only Reset clears the history; every other state keeps it.
                    position.ClearHistory();
                }
            }
        }

        public void MeasureDesiredSize()
        {
            // The differing first size forces the second, unlimited measure to run, so DesiredSize
            // is the size needed with unlimited space.
            Measure(new Size(1, 1));
            Measure(new Size(double.MaxValue, double.MaxValue));
        }

        private void OnPositionClick(object sender, RoutedEventArgs e)
        {
            var position = ((FrameworkElement)sender).DataContext as Position;
            if (position == null)
            {
                return;
            }
            if (!MultiSelection)
            {
                // All positions are unmarked, the clicked one included; it is marked again just
                // below.
                foreach (var other in viewModel.Holders.SelectMany(h => h.TraysOfSlots).Where(t => t != null).SelectMany(t => t.Positions))
                {
                    other.IsSelected = false;
                }
            }
            position.IsSelected = true;
            // Set before the event is raised, so a handler that reads SelectedSamplePosition sees
            // the new position.
            viewModel.SelectedPosition = position;
            var handler = SelecetdSamplePositionChanged;
            if (handler != null)
            {
                handler(this, new TraySampleSelectedEventArgs { Sample = position.ToSamplePosition() });
            }
        }
    }
}
