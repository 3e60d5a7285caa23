/*
 * Edits the configuration of one tool in WPF by putting a ToolUpdateSourceViewModel behind the
 * control. Setting Configuration, directly or through SetConfiguration, replaces the view model.
 * The new view model gets the previous ShowUserDescriptions and HideSamplesLeft values, the
 * input-finished callback and the can-save relay. The two bool dependency properties forward their
 * changes through static callbacks to whichever view model is current at that moment. View-model
 * notifications surface as the control's UpdateCanSaveEventHandler field and its InputFinished
 * event. Both are raised with this control as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NLog;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Interaction logic for ToolConfigurationControl.xaml
    /// </summary>
    public partial class ToolConfigurationControl : UserControl, IDisposable
    {
        #region DependencyProperties
        /// <summary>
        /// NLog logger.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(ToolConfigurationControl).FullName);


        #region ShowUserDescriptions

        /// <summary>
        /// Defaults to false. PropertyHideSamplesLeftChangedCallback copies each change into the
        /// current view model.
        /// </summary>
        public static readonly DependencyProperty HideSamplesLeftProperty =
            DependencyProperty.Register("HideSamplesLeft", typeof(bool), typeof(ToolConfigurationControl), new PropertyMetadata(false, PropertyHideSamplesLeftChangedCallback));

        /// <summary>
        /// Defaults to true, so user descriptions are shown unless a binding or the wrapper
        /// property turns them off.
        /// </summary>
        public static readonly DependencyProperty ShowUserDescriptionsProperty =
            DependencyProperty.Register("ShowUserDescriptions", typeof(bool), typeof(ToolConfigurationControl), new PropertyMetadata(true, PropertyShowUserDescriptionsChangedCallback));

        /// <summary>
        /// Objects that are not a ToolConfigurationControl are ignored. The new value is pushed
        /// only when it differs from the old one, and any exception from the view model is logged
        /// and swallowed rather than thrown back into the property system.
        /// </summary>
        private static void PropertyShowUserDescriptionsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolConfigurationControl control = d as ToolConfigurationControl;
            if (control != null)
            {
                try
                {
                    if (!e.OldValue.Equals(e.NewValue))
                    {
                        control.viewModel.ShowUserDescriptions = ((bool)e.NewValue);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error<Exception>("Error while handling hide samples left change.", exception);
                }
            }
        }

        private static void PropertyHideSamplesLeftChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolConfigurationControl control = d as ToolConfigurationControl;
            if (control != null)
            {
                try
                {
                    if (!e.OldValue.Equals(e.NewValue))
                    {
                        control.viewModel.HideSamplesLeft = ((bool)e.NewValue);
                    }
                }
                catch (Exception exception)
                {
                    logger.Error<Exception>("Error while handling show user descriptions change.", exception);
                }
            }
        }

        #endregion ShowUserDescriptions

        #endregion DependencyProperties
        #region Fields

        /// <summary>
        /// Replaced on every Configuration set, so a reference to ViewModel taken earlier can point
        /// to a view model that the control no longer uses.
        /// </summary>
        private IToolConfigurationViewModel viewModel;
        /// <summary>
        /// Raised by OnUpdateCanSaveEventHandler whenever the current view model reports a can-save
        /// change, with this control as the sender.
        /// </summary>
        public EventHandler UpdateCanSaveEventHandler;

        #endregion Fields

        #region Constructors

        public ToolConfigurationControl()
        {
            typeof(ControlsResources).ToString();

            this.InitializeComponent();

            // A view model exists from construction, so IsReadOnly, CanSave and the
            // dependency-property callbacks work before any configuration is set. This first
            // instance has no can-save relay attached.
            IToolConfigurationViewModel viewModelTemp = this.viewModel = new ToolUpdateSourceViewModel();

            this.DataContext = viewModelTemp;
        }

        /// <summary>
        /// Re-raises the view model's notification so that listeners see the control as the sender
        /// instead of the view model.
        /// </summary>
        void ViewModel_UpdateCanSaveEventHandler1(object sender, EventArgs e)
        {
            this.OnUpdateCanSaveEventHandler(e);

        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Builds a ToolUpdateConfiguration from the packet and routes it through the Configuration
        /// setter, so the tool check and the view-model replacement below apply.
        /// </summary>
        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<ToolUpdateConfiguration>();
        }

        public bool IsReadOnly { get { return viewModel.IsReadOnly; } }

        public void MeasureDesiredSize()
        {
            this.Measure(new Size(1, 1));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        #endregion Methods

        #region Properties

        public ToolUpdateConfiguration Configuration
        {
            get { return this.viewModel.ControlConfiguration; }

            set
            {
                // A configuration without a tool is ignored, so the current view model and data
                // context stay in place until a valid configuration is set.
                if (value != null && value.Tool == null)
                {
                    logger.Warn("Configuration without a tool was ignored.");
                    return;
                }

                // Machine data is initialized before the configuration reaches the new view model,
                // so its bindings see initialized data. A null value skips this step and is still
                // assigned.
                if (value != null)
                {
                    value.InitializeMachineData();
                }

                // The flags are captured from the outgoing view model so that the replacement
                // keeps them. For example, if ShowUserDescriptions was set to false before
                // SetConfiguration, the new view model also starts with false rather than its own
                // default.
                var showUserDesc = this.viewModel?.ShowUserDescriptions;
                var hideSamplesLeft = this.viewModel?.HideSamplesLeft;
                this.viewModel = new ToolUpdateSourceViewModel();
                if (showUserDesc.HasValue)
                {
                    this.viewModel.ShowUserDescriptions = showUserDesc.Value;
                }

                if (hideSamplesLeft.HasValue)
                {
                    this.viewModel.HideSamplesLeft = hideSamplesLeft.Value;
                }

                ((ToolUpdateSourceViewModel)this.viewModel).ControlConfiguration = value;

                // The DataContext is switched to the new view model so that the XAML bindings
                // follow it. Without this switch they would stay on the discarded instance.
                this.DataContext = this.viewModel;

                // attach UserControl specific handler to OnFinishInput event, when control is opened in Dialog.
                this.viewModel.OnFinishInput = OnFinishInputExe;

                // Only the current view model is subscribed here. Dispose detaches the handler
                // from the view model that is current at that time.
                this.viewModel.UpdateCanSaveEventHandler += ViewModel_UpdateCanSaveEventHandler1;
            }
        }

        internal IToolConfigurationViewModel ViewModel
        {
            get
            {
                return this.viewModel;
            }
        }

        /// <summary>
        /// A CLR wrapper over the dependency property. Setting it runs
        /// PropertyShowUserDescriptionsChangedCallback, which updates the view model.
        /// </summary>
        public bool ShowUserDescriptions
        {
            get { return (bool)this.GetValue(ShowUserDescriptionsProperty); }
            set { this.SetValue(ShowUserDescriptionsProperty, value); }
        }

        public bool HideSamplesLeft
        {
            get { return (bool)this.GetValue(HideSamplesLeftProperty); }
            set { this.SetValue(HideSamplesLeftProperty, value); }
        }

        #endregion Properties
        /// <summary>
        /// The delegate is copied to a local first, so it cannot become null between the check and
        /// the call if the last handler unsubscribes in between.
        /// </summary>
        protected virtual void OnUpdateCanSaveEventHandler(EventArgs e)
        {
            EventHandler handler = UpdateCanSaveEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #region InputFinished

        public event EventHandler<WPFDialogResultEventArgs> InputFinished;

        /// <summary>
        /// Wraps the view model's bool result in WPFDialogResultEventArgs. It does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnFinishInputExe(bool obj)
        {
            if (InputFinished != null)
            {
                this.InputFinished(this, new WPFDialogResultEventArgs(obj));
            }
        }

        /// <summary>
        /// Setting this replaces the OnFinishInputExe wiring on the current view model, so
        /// InputFinished stops firing. The next Configuration set restores the wiring and drops the
        /// custom value.
        /// </summary>
        public Action<bool> OnFinishInput
        {
            get { return this.viewModel.OnFinishInput; }
            set { this.viewModel.OnFinishInput = value; }
        }
        #endregion InputFinished
        #region CanSave
        /// <summary>
        /// Reads through to the current view model, so the result reflects the most recently set
        /// configuration.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return this.viewModel.CanSave;
            }
        }

        public string CanSaveErrorMessage
        {
            get { return this.viewModel.CanSaveErrorMessage; }
        }
        #endregion CanSave


        #region IDisposable Members

        /// <summary>
        /// The view model's subscriptions are released first, then the can-save relay is detached
        /// from it.
        /// </summary>
        public void Dispose()
        {
            this.viewModel.Unsubscribe();
            this.viewModel.UpdateCanSaveEventHandler -=
                    ViewModel_UpdateCanSaveEventHandler1;
        }

        #endregion IDisposable Members
    }
}
