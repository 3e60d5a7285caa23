/*
 * Code-behind for setting up tray holders, with the view bound to a TrayViewModel. A changed slot
 * choice refreshes that slot's holder, and reading Configuration first writes the current choices
 * into the tray configuration.
 */
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;

namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Lets the user choose the tray type and rack item type of every holder slot. Reading
    /// Configuration writes the choices into the tray configuration.
    /// </summary>
    public partial class TraySetupControl : UserControl
    {
        private readonly TrayViewModel viewModel = new TrayViewModel();

        public TraySetupControl()
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        public TrayViewModel ViewModel
        {
            get { return viewModel; }
        }

        public TrayConfiguration Configuration
        {
            get
            {
                // Every read saves, so the returned configuration reflects the current choices.
                // With no configuration nothing is saved and null is returned.
                if (viewModel.ControlConfiguration != null)
                {
                    viewModel.SaveModelIntoControlConfiguration();
                }
                return viewModel.ControlConfiguration;
            }
            set { viewModel.ControlConfiguration = value; }
        }

        public void MeasureDesiredSize()
        {
            Measure(new Size(1, 1));
            Measure(new Size(double.MaxValue, double.MaxValue));
        }

        private void OnSlotChanged(object sender, SelectionChangedEventArgs e)
        {
            var slot = ((FrameworkElement)sender).DataContext as TraySlot;
            if (slot != null)
            {
                // Refreshes the holder that owns the changed slot; a sender whose data context is
                // not a TraySlot is ignored.
                slot.Holder.Update();
            }
        }
    }
}
