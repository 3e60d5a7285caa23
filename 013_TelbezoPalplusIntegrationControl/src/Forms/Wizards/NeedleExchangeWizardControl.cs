/*
 * Windows Forms wrapper that hosts the WPF needle exchange wizard. The inner control reports
 * completion through its OnFinished callback, which this wrapper turns into a FinishedOnLastPage
 * event on the UI thread. Configuration, size measurement, BeginClose and the IsClosing, IsBusy
 * and HasFinished states are forwarded to the inner control.
 */
using System;
using Telbezo.Palplus.Integration.Controls.WPF.Wizards;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

namespace Telbezo.Palplus.Integration.Controls.Forms.Wizards
{
    public partial class NeedleExchangeWizardControl : System.Windows.Forms.UserControl
    {
        public NeedleExchangeWizardControl()
        {
            InitializeComponent();
            this.control.OnFinished = this.OnFinished;
        }

        public event EventHandler FinishedOnLastPage;

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            if (!RecreatingHandle)
            {
                Dispose();
            }
        }

        /// <summary>
        /// The bool is not passed on, so the event only signals that finishing happened. Off the UI
        /// thread, BeginInvoke queues the raise and returns at once, and the handlers then run
        /// later on the control's thread.
        /// </summary>
        private void OnFinished(bool value)
        {
            if (FinishedOnLastPage != null)
            {
                if (InvokeRequired)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        FinishedOnLastPage(this, new EventArgs());
                    }));
                    return;
                }

                FinishedOnLastPage(this, new EventArgs());
            }
        }

        /// <summary>
        /// Because base.OnLeave is not called, the Leave event is not raised for this control.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }

        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<NeedleTypeExchangeConfiguration>();
        }

        public NeedleTypeExchangeConfiguration Configuration
        {
            get { return control.Configuration; }
            set
            {
                // Sets the callback again before the inner control receives the configuration, so
                // it is in place however the wizard was set up.
                control.OnFinished = this.OnFinished;
                control.Configuration = value;
            }
        }

        public bool HasFinished
        {
            get { return control.HasFinished; }
        }

        public void MeasureDesiredSize()
        {
            control.MeasureDesiredSize();
        }

        public System.Windows.Size DesiredSize
        {
            get { return control.DesiredSize; }
        }

        public void BeginClose()
        {
            control.BeginClose();
        }

        public bool IsClosing
        {
            get { return control.IsClosing; }
        }

        public bool IsBusy
        {
            get { return control.IsBusy; }
        }
    }
}
