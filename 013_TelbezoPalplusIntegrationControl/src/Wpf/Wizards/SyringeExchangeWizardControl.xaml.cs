/*
 * Hosts the syringe exchange wizard around its own SyringeExchangeViewModel. The control exposes
 * the view model's finished, closing, busy and save state and passes display options straight
 * through. The host sets Configuration before the control loads, because the Loaded handler throws
 * when no current step exists. OnFinished reaches the view model when a non-null configuration is
 * set and again after every tool-info update.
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
    /// Interaction logic for SyringeExchangeWizardControl.xaml
    /// </summary>
    public partial class SyringeExchangeWizardControl : UserControl
    {
        private readonly SyringeExchangeViewModel viewModel;

        [CanBeNull]
        public Action<bool> OnFinished { get; set; }

        public SyringeExchangeWizardControl()
        {
            var resourceType = typeof (ControlsResources);
            resourceType.ToString();

            DataContext = viewModel = new SyringeExchangeViewModel();

            InitializeComponent();
        }

        public bool HasFinished
        {
            get { return ViewModel.HasFinished; }
        }

        private void SyringeExchangeWizardControl_OnUnloaded(object sender, RoutedEventArgs e)
        {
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
        public SyringeExchangeConfiguration Configuration
        {
            get { return viewModel.ControlConfiguration; }
            set
            {
                // Clearing and restoring DataContext makes the bindings re-evaluate against the
                // same view model.
                DataContext = null;
                DataContext = viewModel;
                viewModel.ControlConfiguration = value;
                // With a null configuration, the view model keeps its existing final-state
                // callback.
                if (value != null)
                {
                    viewModel.OnFinalStateDone = OnFinished;
                }
                // Every assignment of Configuration subscribes this handler to the event once
                // more.
                viewModel.ToolInfoUpdatedHandler += ViewModel_ToolInfoUpdatedHandler;
            }
        }

        private void ViewModel_ToolInfoUpdatedHandler(object sender, EventArgs e)
        {
            // BeginInvoke queues the reassignment on the control's dispatcher without waiting.
            // OnFinished is therefore read when the queued work runs, which picks up any callback
            // the host has assigned since Configuration was set.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                viewModel.OnFinalStateDone = OnFinished;
            }));
        }

        private SyringeExchangeViewModel ViewModel
        {
            get { return viewModel; }
        }

        public bool CanSave
        {
            get { return viewModel.CanSave; }
        }

        public bool ShowUserDescriptions
        {
            get { return viewModel.ShowUserDescription; }
            set { viewModel.ShowUserDescription = value; }
        }

        public bool HideSamplesLeft
        {
            get { return viewModel.HideSamplesLeft; }
            set { viewModel.HideSamplesLeft = value; }
        }

        private void SyringeExchangeWizardControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (viewModel.CurrentStep == null)
            {
                throw new DriverResourceNotAvailableException("There is no Configuration loaded!");
            }
        }

        public void BeginClose()
        {
            viewModel.ProcessClosing(null);
        }
    }
}
