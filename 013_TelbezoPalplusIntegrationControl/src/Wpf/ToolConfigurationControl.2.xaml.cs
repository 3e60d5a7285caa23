namespace Telbezo.Palplus.Integration.Controls.WPF
{
    using Telbezo.Palplus.Integration.Controls.Base.Interface;
    using Telbezo.Palplus.Integration.Controls.ToolControls;
    using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
    using Telbezo.Palplus.Resources;
    using NLog;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The configuration control for tool updates.
    /// </summary>
    public partial class ToolConfigurationControl : UserControl, IDisposable
    {
        IToolConfigurationViewModel viewModel = null;

        /// <summary>
        /// The logger for logging messages for the tool configuration control.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(
            typeof(ToolConfigurationControl).FullName);
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolConfigurationControl"/> class.
        /// </summary>
        public ToolConfigurationControl()
        {
            var resources = typeof(ControlsResources).ToString();

            InitializeComponent();

            // The constructor's view model has no OnFinishInput or UpdateCanSaveEventHandler
            // hooked up; those are attached only when Configuration is set.
            viewModel = new ToolUpdateSourceViewModel();

            DataContext = viewModel;
        }

        /// <summary>
        /// Updates the can save event handler 1.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event argument object.</param>
        private void ViewModel_UpdateCanSaveEventHandler1(object sender, EventArgs e)
        {
            // Forwards the view model's notification with this control as sender.
            OnUpdateCanSaveEventHandler(e);
        }

        /// <summary>
        /// Unsubscribes and detaches the current view model before it is replaced.
        /// </summary>
        private void ReleaseViewModel()
        {
            viewModel.Unsubscribe();
            viewModel.UpdateCanSaveEventHandler -= ViewModel_UpdateCanSaveEventHandler1;
        }

        /// <summary>
        /// Sets the configuration from the given data packet.
        /// </summary>
        /// <param name="configurationPackage">The configuration package.</param>
        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            // Update is just for source
            Configuration = configurationPackage.CreateConfiguration<
                    ToolUpdateConfiguration>();
        }

        public bool IsReadOnly
        {
            get
            {
                return this.viewModel.IsReadOnly;
            }
        }

        public void MeasureDesiredSize()
        {
            // Measuring first at 1 by 1 and then at the largest size forces a second layout pass,
            // so DesiredSize is recalculated even when the previous constraint would otherwise be
            // reused.
            this.Measure(new Size(1, 1));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        /// <summary>
        /// Gets or sets the tool update configuration.
        /// </summary>
        /// <value>
        /// The tool update configuration.
        /// </value>
        public ToolUpdateConfiguration Configuration
        {
            get
            {
                return viewModel.ControlConfiguration;
            }
            set
            {
                // A non-null configuration without a tool releases the view model and replaces it
                // with an empty one, as the constructor does, and returns at once.
                if (value != null && value.Tool == null)
                {
                    ReleaseViewModel();
                    viewModel = new ToolUpdateSourceViewModel();
                    DataContext = viewModel;
                    return;
                }

                if (value != null)
                {
                    // Machine data is initialized before the view model takes the configuration,
                    // and only for a non-null value.
                    value.InitializeMachineData();
                }

                // Save configuration settings
                bool? showUserDescriptions = this.viewModel?.ShowUserDescriptions;
                // Both settings are read before the view model is replaced so the new instance
                // starts with the user's display choices.
                bool? hideSamplesLeft = this.viewModel?.HideSamplesLeft;

                ReleaseViewModel();

                // A fresh view model is built on every assignment, so callers and tests must read
                // ViewModel again after setting Configuration rather than keep an earlier
                // reference.
                viewModel = new ToolUpdateSourceViewModel();

                // Restore configuration settings
                if (showUserDescriptions.HasValue)
                {
                    viewModel.ShowUserDescriptions = showUserDescriptions.Value;
                }

                if (hideSamplesLeft.HasValue)
                {
                    viewModel.HideSamplesLeft = hideSamplesLeft.Value;
                }

                ((ToolUpdateSourceViewModel)viewModel).ControlConfiguration = value;

                this.DataContext = viewModel;

                // Handlers go on the new instance only; the replaced view model was unsubscribed
                // and detached above, so Dispose covers just the current one.
                viewModel.OnFinishInput = OnFinishInputExe;
                viewModel.UpdateCanSaveEventHandler += ViewModel_UpdateCanSaveEventHandler1;
            }
        }

        /// <summary>
        /// This is here only so that the automation test code has access
        /// to the view model. Since we need to create a new ViewModel
        /// on each change of the configuration, the DataContext
        /// property is not functionally useful for locating the
        /// current ViewModel object.
        /// </summary>
        internal IToolConfigurationViewModel ViewModel
        {
            get { return viewModel; }
        }

        /// <summary>
        /// Defaults to true; the value is pushed into whichever view model is current when it
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ShowUserDescriptionsProperty =
            DependencyProperty.Register("ShowUserDescriptions", typeof(bool), typeof(ToolConfigurationControl),
            new PropertyMetadata(true, new PropertyChangedCallback(PropertyShowUserDescriptionsChangedCallback)));

        public bool ShowUserDescriptions
        {
            get { return (bool)GetValue(ShowUserDescriptionsProperty); }
            set { SetValue(ShowUserDescriptionsProperty, value); }
        }

        private static void PropertyShowUserDescriptionsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ToolConfigurationControl;
            if (control == null)
            {
                return;
            }

            try
            { 
                // Values are compared so the view model is written only on a real change; any
                // failure, including a cleared view model, is logged and not rethrown, so a
                // binding never faults the UI.
                if (!e.OldValue.Equals(e.NewValue))
                {
                    control.viewModel.ShowUserDescriptions = (bool)e.NewValue;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error while handling show user descriptions change.", ex);
            }
        }

        /// <summary>
        /// Defaults to false; like ShowUserDescriptions, it is pushed into the current view model
        /// on change.
        /// </summary>
        public static readonly DependencyProperty HideSamplesLeftProperty =
                    DependencyProperty.Register("HideSamplesLeft", typeof(bool), typeof(ToolConfigurationControl),
                    new PropertyMetadata(false, new PropertyChangedCallback(PropertyHideSamplesLeftChangedCallback)));

        public bool HideSamplesLeft
        {
            get { return (bool)GetValue(HideSamplesLeftProperty); }
            set { SetValue(HideSamplesLeftProperty, value); }
        }

        private static void PropertyHideSamplesLeftChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ToolConfigurationControl;
            if (control == null)
            {
                return;
            }

            try
            {
                // Same rule as for ShowUserDescriptions: write only on change, log and swallow
                // failures.
                if (!e.OldValue.Equals(e.NewValue))
                {
                    control.viewModel.HideSamplesLeft = (bool)e.NewValue;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error while handling hide samples left change.", ex);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:UpdateCanSaveEventHandler" /> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void OnUpdateCanSaveEventHandler(EventArgs e)
        {
            // The delegate is copied to a local so it cannot become null between the check and the
            // call.
            var handler = UpdateCanSaveEventHandler;
            if (handler != null)
                handler(this, e);
        }
        /// <summary>
        /// UpdateCanSaveEventHandler
        /// </summary>
        public EventHandler UpdateCanSaveEventHandler;

        /// <summary>
        /// Occurs when [input finished].
        /// </summary>
        public event EventHandler<WPFDialogResultEventArgs> InputFinished;

        /// <summary>
        /// Called when [finish input exe].
        /// </summary>
        /// <param name="obj">if set to <c>true</c> [object].</param>
        private void OnFinishInputExe(bool obj)
        {
            // The bool from the view model is passed on unchanged as the dialog result.
            if (this.InputFinished != null)
                this.InputFinished(this, new WPFDialogResultEventArgs(obj));
        }

        /// <summary>
        /// Gets or sets the on finish input.
        /// </summary>
        /// <value>
        /// The on finish input.
        /// </value>
        public Action<bool> OnFinishInput
        {
            set
            {
                // Setting this replaces the OnFinishInputExe hook on the current view model, so
                // InputFinished no longer fires until Configuration is set again.
                viewModel.OnFinishInput = value;
            }
            get
            {
                return viewModel.OnFinishInput;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the configuration can be saved.
        /// </summary>
        public bool CanSave
        {
            get 
            { 
                return this.viewModel.CanSave; 
            }
        }

        /// <summary>
        /// Gets the save error message.
        /// </summary>
        /// <value>
        /// The save error message.
        /// </value>
        public string CanSaveErrorMessage
        {
            get
            {
                return this.viewModel.CanSaveErrorMessage;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Only the current view model is released; instances replaced by earlier Configuration
            // assignments are not touched here.
            viewModel.Unsubscribe();
            viewModel.UpdateCanSaveEventHandler -= ViewModel_UpdateCanSaveEventHandler1;
        }
    }
}
