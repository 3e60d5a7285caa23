/*
 * Wraps a tool configuration view model in a WPF user control for use inside a wizard. Setting
 * Configuration, directly or through SetConfiguration, builds a ToolUpdateSourceViewModel, makes
 * it the DataContext and wires its callbacks. The view model's finish-input callback is re-raised
 * as InputFinished, and its can-save notification is re-raised through UpdateCanSaveEventHandler.
 * IsReadOnly, OnFinishInput and CanSave read the view model directly, so a configuration with a
 * Tool must be set before they are used. Dispose removes the subscription made when the
 * configuration was set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Controls.ToolControls;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using NLog;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using System.CodeDom.Compiler;
using System.Windows.Controls.Primitives;



namespace Telbezo.Palplus.Integration.Controls.Wizards.WPF
{
    public partial class ToolConfigurationForWizard : UserControl, IDisposable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ToolConfigurationForWizard).FullName);

        private IToolConfigurationViewModel viewModel;

        public event EventHandler<WPFDialogResultEventArgs> InputFinished;

        public EventHandler UpdateCanSaveEventHandler;

        public ToolConfigurationForWizard()
        {
            typeof(ControlsResources).ToString();
            this.InitializeComponent();
        }

        public bool IsReadOnly
        {
            get { return this.viewModel.IsReadOnly; }
        }

        public ToolUpdateConfiguration Configuration
        {
            get
            {
                return this.viewModel.ControlConfiguration;
            }
            set
            {
                // A configuration without a Tool clears the view model but leaves the previous
                // DataContext and subscriptions in place.
                if (value != null && value.Tool == null)
                {
                    this.viewModel = null;
                    return;
                }

                // A null value skips initialisation and still yields a view model whose
                // ControlConfiguration is null.
                if (value != null)
                {
                    value.InitializeMachineData();
                }

                this.viewModel = new ToolUpdateSourceViewModel();
                ((ToolUpdateSourceViewModel)this.viewModel).ControlConfiguration = value;
                this.DataContext = this.viewModel;
                this.viewModel.OnFinishInput = this.OnFinishInputExe;
                // This subscription is removed again in Dispose.
                this.viewModel.UpdateCanSaveEventHandler += this.ViewModel_UpdateCanSaveEventHandler1;
            }
        }

        internal IToolConfigurationViewModel ViewModel
        {
            get { return this.viewModel; }
        }

        public Action<bool> OnFinishInput
        {
            get { return this.viewModel.OnFinishInput; }
            set { this.viewModel.OnFinishInput = value; }
        }

        public bool CanSave
        {
            get { return this.viewModel.CanSave; }
        }

        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<ToolUpdateConfiguration>();
        }

        /// <summary>
        /// The control is measured first with a 1×1 constraint and then with an unbounded one. The
        /// changed constraint makes WPF run a fresh measure pass instead of reusing a cached
        /// result, so DesiredSize ends up as the size the content wants with unlimited space.
        /// </summary>
        public void MeasureDesiredSize()
        {
            this.Measure(new Size(1d, 1d));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        public void Dispose()
        {
            // Nothing is subscribed when no view model exists, so there is nothing to undo.
            if (this.viewModel == null)
            {
                return;
            }

            this.viewModel.Unsubscribe();
            this.viewModel.UpdateCanSaveEventHandler -= this.ViewModel_UpdateCanSaveEventHandler1;
        }

        protected virtual void OnUpdateCanSaveEventHandler(EventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler handler = this.UpdateCanSaveEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ViewModel_UpdateCanSaveEventHandler1(object sender, EventArgs e)
        {
            this.OnUpdateCanSaveEventHandler(e);
        }

        private void OnFinishInputExe(bool obj)
        {
            if (this.InputFinished != null)
            {
                // The bool from the view model is passed on unchanged inside
                // WPFDialogResultEventArgs.
                this.InputFinished(this, new WPFDialogResultEventArgs(obj));
            }
        }
    }
}
