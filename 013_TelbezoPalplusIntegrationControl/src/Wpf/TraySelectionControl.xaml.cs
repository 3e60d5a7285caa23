/*
 * Code-behind of a tray picker whose view binds to a TrayViewModel. Clicks mark positions, and Add
 * turns the marked positions into the processing list, which is then copied to
 * LastSelectedVialPositions. In single selection, a click unmarks every other position and Add
 * replaces the list; in multi selection, marks accumulate. Callers read the result through
 * GetSelectedVialsPositions in processing-list order, or preload it with SetSelectedVialPositions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;

namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Lets the user pick vial positions: positions clicked on the trays are added to the
    /// processing list in the order of the chosen selection mode.
    /// </summary>
    public partial class TraySelectionControl : UserControl
    {
        private readonly TrayViewModel viewModel = new TrayViewModel();
        private bool hideInjectionOrder;

        public TraySelectionControl()
        {
            InitializeComponent();
            DataContext = viewModel;
            // Multi selection is the default until a caller turns it off.
            MultiSelection = true;
        }

        public TrayViewModel ViewModel
        {
            get { return viewModel; }
        }

        public TrayConfiguration Configuration
        {
            get { return viewModel.ControlConfiguration; }
            set { viewModel.ControlConfiguration = value; }
        }

        public bool MultiSelection { get; set; }

        public bool HideInjectionOrder
        {
            get { return hideInjectionOrder; }
            set
            {
                hideInjectionOrder = value;
                // Only the injectionOrder element is collapsed; the processing list itself is
                // unchanged.
                injectionOrder.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Only stored; nothing in this class reads it.
        /// </summary>
        public bool ShowConcecutiveSampleIndex { get; set; }

        public string SelectedTrayHolder
        {
            get { return viewModel.SelectedHolder != null ? viewModel.SelectedHolder.Name : null; }
            // An unknown name selects no holder, because FirstOrDefault then yields null.
            set { viewModel.SelectedHolder = viewModel.Holders.FirstOrDefault(h => h.Name == value); }
        }

        public IEnumerable<string> TrayHolderNames
        {
            get { return viewModel.Holders.Select(h => h.Name).ToList(); }
        }

        /// <summary>
        /// Replaces the processing list with the given positions.
        /// </summary>
        public void SetSelectedVialPositions(IEnumerable<ISamplePosition> selectedVialPositions)
        {
            // The old list is cleared first, so the given positions replace it rather than extend
            // it. Positions are marked by tray and index, in the given order.
            viewModel.ClearSelections();
            foreach (var samplePosition in selectedVialPositions)
            {
                viewModel.SetSelectedPositions(samplePosition.Tray, samplePosition.Index);
            }
            ApplySelection();
        }

        public IEnumerable<ISamplePosition> GetSelectedVialsPositions()
        {
            return viewModel.ProcessingEntries.Select(entry => entry.Position.ToSamplePosition()).ToList();
        }

        public void MeasureDesiredSize()
        {
            // Measuring first with a different size makes the second Measure actually run even if
            // the layout still held a valid result. DesiredSize is then the size the control needs
            // with unlimited space.
            Measure(new Size(1, 1));
            Measure(new Size(double.MaxValue, double.MaxValue));
        }

        private IEnumerable<Position> AllPositions()
        {
            // Empty slots show up as null trays and are skipped.
            return viewModel.Holders.SelectMany(h => h.TraysOfSlots).Where(t => t != null).SelectMany(t => t.Positions);
        }

        private void ApplySelection()
        {
            viewModel.UpdateProcessingList();
            // A snapshot array, so later changes to the processing list do not reach it until the
            // next apply.
            viewModel.LastSelectedVialPositions = viewModel.ProcessingEntries.Select(entry => entry.Position).ToArray();
        }

        private void OnPositionClick(object sender, RoutedEventArgs e)
        {
            var position = ((FrameworkElement)sender).DataContext as Position;
            // There is nothing to do in multi selection, or when the click left the position
            // unmarked.
            if (position == null || MultiSelection || !position.IsSelected)
            {
                return;
            }
            // Every other position of every holder is unmarked, so at most one position stays
            // marked.
            foreach (var other in AllPositions())
            {
                if (other != position)
                {
                    other.IsSelected = false;
                }
            }
        }

        private void OnAddClick(object sender, RoutedEventArgs e)
        {
            if (!MultiSelection)
            {
                // Only one entry is kept: the one position now marked replaces the list.
                var marked = AllPositions().Where(p => p.IsSelected).ToList();
                // The marked positions were captured before ClearSelections and are marked again
                // after it. The clear therefore empties the old list while the current mark
                // survives.
                viewModel.ClearSelections();
                foreach (var position in marked)
                {
                    position.IsSelected = true;
                }
            }
            ApplySelection();
        }

        private void OnClearClick(object sender, RoutedEventArgs e)
        {
            viewModel.ClearSelections();
            // Emptied as well, so LastSelectedVialPositions does not keep the list that was just
            // cleared.
            viewModel.LastSelectedVialPositions = new Position[0];
        }
    }
}
