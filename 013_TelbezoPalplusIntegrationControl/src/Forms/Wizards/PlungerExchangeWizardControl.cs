/*
 * Windows Forms wrapper that hosts the WPF plunger exchange wizard. The inner control signals
 * completion through its OnFinished callback, which becomes a FinishedOnLastPage event raised on
 * the UI thread. Configuration, size measurement, BeginClose and the IsClosing, IsBusy and
 * HasFinished states are forwarded to the inner control.
 */
using System;
using Telbezo.Palplus.Integration.Controls.WPF.Wizards;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

namespace Telbezo.Palplus.Integration.Controls.Forms.Wizards
{
    public partial class PlungerExchangeWizardControl : System.Windows.Forms.UserControl
    {
        public PlungerExchangeWizardControl()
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
        /// The bool argument is not forwarded. When called from another thread, BeginInvoke queues
        /// the raise onto the control's thread and returns without waiting.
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
        /// Because the body is empty and base.OnLeave is not called, the Leave event is not raised
        /// for this control.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }

        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<PlungerExchangeConfiguration>();
        }

        public PlungerExchangeConfiguration Configuration
        {
            get { return control.Configuration; }
            set
            {
                // Hooks the callback before the configuration reaches the inner control, so it is
                // in place when the new configuration is applied.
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
