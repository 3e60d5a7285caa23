/*
 * Shows status for one or more tools in WPF through a single ToolsStatusViewModel. The view model
 * is created in the constructor and kept for the control's lifetime. SetConfiguration accepts a
 * ToolsUpdateConfiguration, or a single-tool configuration that it wraps into one. Update,
 * SetToolStatusType and the Configuration property forward to the view model. Two bool dependency
 * properties push their changes into the view model through static callbacks, and CLR properties
 * of the same names also write to the view model.
 */
using NLog;
using System;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.ToolStatusControl;
using Telbezo.Palplus.Integration.Controls.ToolStatusControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Resources;


namespace Telbezo.Palplus.Integration.Controls.WPF
{
    /// <summary>
    /// Interaction logic for ToolsStatusControl.xaml
    /// </summary>
    public partial class ToolsStatusControl : UserControl
    {
        #region Fields

        private static readonly NLog.Logger logger = LogManager.GetLogger(typeof(ToolsStatusControl).FullName);

        /// <summary>
        /// Defaults to false. Changes reach the view model through
        /// PropertyHideSamplesLeftChangedCallback.
        /// </summary>
        public static readonly DependencyProperty HideSamplesLeftProperty =
            DependencyProperty.Register("HideSamplesLeft", typeof(bool), typeof(ToolsStatusControl), new PropertyMetadata(false, PropertyHideSamplesLeftChangedCallback));

        /// <summary>
        /// Defaults to true. Changes reach the view model through
        /// PropertyShowUserDescriptionsChangedCallback.
        /// </summary>
        public static readonly DependencyProperty ShowUserDescriptionsProperty =
            DependencyProperty.Register("ShowUserDescriptions", typeof(bool), typeof(ToolsStatusControl), new PropertyMetadata(true, PropertyShowUserDescriptionsChangedCallback));

        /// <summary>
        /// Assigned only in the constructor, so every member of this control works on the same
        /// instance.
        /// </summary>
        private ToolsStatusViewModel viewModel;

        #endregion Fields

        #region Constructors
        public ToolsStatusControl()
        {
            InitializeComponent();
            this.DataContext = this.viewModel = new ToolsStatusViewModel();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// For a ToolsUpdateConfiguration payload, the configuration is created directly. Any other
        /// payload is read as one ToolUpdateConfiguration and placed in a new
        /// ToolsUpdateConfiguration as its only entry, with the view model switched to one-tool
        /// view.
        /// </summary>
        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            if (configurationPackage.Configuration is ToolsUpdateConfiguration)
            {
                this.Configuration = configurationPackage.CreateConfiguration<ToolsUpdateConfiguration>();
            }
            else
            {
                var oneToolConfig = configurationPackage.CreateConfiguration<ToolUpdateConfiguration>();
                var toolsConfiguration = new ToolsUpdateConfiguration();
                toolsConfiguration.ToolUpdateConfigurations.Add(oneToolConfig);
                // The one-tool flag is set before Configuration is assigned, so the view model
                // already has it when it receives the single-entry configuration.
                viewModel.IsOneToolView = true;
                this.Configuration = toolsConfiguration;
            }

        }


        /// <summary>
        /// Objects that are not a ToolsStatusControl are ignored. Only a real change is pushed to
        /// the view model, and exceptions are logged instead of being thrown back into the property
        /// system.
        /// </summary>
        private static void PropertyShowUserDescriptionsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ToolsStatusControl control = d as ToolsStatusControl;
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
            ToolsStatusControl control = d as ToolsStatusControl;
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

        /// <summary>
        /// Passes the requested status mode straight to the view model.
        /// </summary>
        public void SetToolStatusType(ToolStatusType toolStatusType)
        {
            viewModel.SetToolStatusTypeMode(toolStatusType);
        }

        /// <summary>
        /// Each collector package goes straight to the view model. This control does no filtering
        /// or marshalling of its own.
        /// </summary>
        public void Update(ControlCollectorDataPackage clientPackage)
        {
            viewModel.Update(clientPackage);
        }

        #endregion Methods

        /// <summary>
        /// Measuring at 1x1 first changes the constraint, so WPF cannot skip the unbounded pass,
        /// and DesiredSize is recomputed from the content.
        /// </summary>
        public void MeasureDesiredSize()
        {
            this.Measure(new Size(1, 1));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        #region Properties

        public ToolsUpdateConfiguration Configuration
        {
            get { return this.viewModel.ControlConfiguration; }

            set
            {
                // prevent bad drawing bug !!
                this.DataContext = null;
                // Clearing and then restoring the same view model counts as two DataContext
                // changes, so every binding is re-evaluated before the new configuration is
                // assigned.
                this.DataContext = viewModel;

                this.viewModel.ControlConfiguration = value;
            }
        }

        /// <summary>
        /// Reads and writes the view model directly, bypassing ShowUserDescriptionsProperty, so its
        /// change callback does not run and the dependency property keeps its previous value.
        /// </summary>
        public bool ShowUserDescriptions
        {
            get { return this.viewModel.ShowUserDescriptions; }
            set { this.viewModel.ShowUserDescriptions = value; }
        }

        /// <summary>
        /// Like ShowUserDescriptions, this goes straight to the view model and leaves
        /// HideSamplesLeftProperty unchanged.
        /// </summary>
        public bool HideSamplesLeft
        {
            get { return this.viewModel.HideSamplesLeft; }
            set { this.viewModel.HideSamplesLeft = value; }
        }

        #endregion Properties


    }
}
