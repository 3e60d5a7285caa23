/*
 * Hosts a scheduler status view in WPF. The constructor builds a SchedulerStatusViewModel from the
 * control's Dispatcher and makes it the DataContext. Update passes each
 * ControlCollectorDataPackage straight to that view model. MeasureDesiredSize forces a fresh
 * unconstrained layout pass. Dispose clears this element's bindings before disposing the view
 * model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NLog;
using Telbezo.Palplus.Integration.Controls.Implementation.SchedulerStatusControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Resources;


namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Interaction logic for SchedulerStatusControl.xaml
    /// </summary>
    public partial class SchedulerStatusControl : UserControl, IDisposable
    {
        #region Fields

        private SchedulerStatusViewModel viewModel;

        #endregion Fields

        #region Constructors
        public SchedulerStatusControl()
        {
            // The returned string is discarded, so this line's only effect is resolving the
            // ControlsResources type, and loading its assembly, before the XAML is initialized.
            typeof(ControlsResources).ToString();

            InitializeComponent();

            this.DataContext = this.viewModel = new SchedulerStatusViewModel(this.Dispatcher);
        }

        #endregion Constructors

        #region Methods

        public void MeasureDesiredSize()
        {
            // WPF skips a Measure whose constraint equals the previous one, so measuring at 1x1
            // first makes the unbounded pass below always recompute DesiredSize.
            this.Measure(new Size(1, 1));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        #endregion Methods

        #region Properties

        internal SchedulerStatusViewModel ViewModel
        {
            get
            {
                return this.viewModel;
            }
        }

        #endregion Properties

        #region Methods

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            this.ViewModel.Update(collectorDataPackage);
        }

        #endregion Methods

        #region IDisposable Members

        public void Dispose()
        {
            // Bindings are removed first, so the view model is no longer read through bindings
            // while it is disposed.
            System.Windows.Data.BindingOperations.ClearAllBindings(this);
            if (this.ViewModel != null)
            {
                this.ViewModel.Dispose();
            }
        }

        #endregion IDisposable Members
    }
}
