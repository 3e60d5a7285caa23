/*
 * Hosts the needle exchange wizard around a NeedleExchangeViewModel that the control creates as
 * its own DataContext. The control exposes the view model's finished, closing and busy state and
 * forwards close requests to it. The host must set Configuration before the control loads, because
 * the Loaded handler throws when the view model has no current step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Resources;
using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Controls.WPF.Wizards
{
    /// <summary>
    /// Interaction logic for NeedleExchangeWizardControl.xaml
    /// </summary>
    public partial class NeedleExchangeWizardControl : UserControl
    {
        private readonly NeedleExchangeViewModel viewModel;

        [CanBeNull]
        public Action<bool> OnFinished { get; set; }

        [CanBeNull]
        public Action<bool> OnFinishCancelled { get; set; }

        public NeedleExchangeWizardControl()
        {
            var resourceType = typeof (ControlsResources);
            resourceType.ToString();

            DataContext = viewModel = new NeedleExchangeViewModel();

            InitializeComponent();
        }

        public bool HasFinished
        {
            get { return ViewModel.HasFinished; }
        }

        private void NeedleTypeExchangeWizardControl_OnUnloaded(object sender, RoutedEventArgs e)
        {
        }

        public void BeginClose()
        {
            ViewModel.ProcessClosing();
        }

        public bool IsClosing
        {
            get { return ViewModel.IsClosing; }
        }

        public bool IsBusy
        {
            get { return ViewModel.IsBusy; }
        }

        public void MeasureDesiredSize()
        {
            // Measuring first at 1x1 and then at unbounded size forces a new measure pass, so
            // DesiredSize afterwards reflects the content's unconstrained size.
            Measure(new Size(1, 1));
            Measure(new Size(double.MaxValue, double.MaxValue));
        }

        [CanBeNull]
        public NeedleTypeExchangeConfiguration Configuration
        {
            get { return viewModel.ControlConfiguration; }
            set
            {
                // Clearing and restoring DataContext makes the bindings re-evaluate against the
                // same view model before the new configuration is applied.
                DataContext = null;
                DataContext = viewModel;
                viewModel.ControlConfiguration = value;
                // OnFinished is read at this moment, so the host must assign it before
                // Configuration. Later changes to OnFinished are not passed on.
                viewModel.OnFinalStateDone = OnFinished;
            }
        }

        private NeedleExchangeViewModel ViewModel
        {
            get { return viewModel; }
        }

        private void NeedleTypeExchangeWizardControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (viewModel.CurrentStep == null)
            {
                throw new DriverResourceNotAvailableException("There is no Configuration loaded!");
            }
        }

        public void ProgressClosing()
        {
            viewModel.ProcessClosing();
        }

    }
}
