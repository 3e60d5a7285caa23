namespace Telbezo.Palplus.Integration.Controls.Wizards.Forms
{
    using System;
    using System.Windows;
    using System.Windows.Forms;

    using Telbezo.Palplus.Integration.Controls.Base;
    using Telbezo.Palplus.Integration.Controls.WPF.Wizards;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

    /// <summary>
    /// The needle type exchange wizard control.
    /// </summary>
    public partial class NeedleTypeExchangeWizardControl : UserControl
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="NeedleTypeExchangeWizardControl"/> class.
        /// </summary>
        public NeedleTypeExchangeWizardControl()
        {
            this.InitializeComponent();
            // The finish callback is wired right after the designer creates the inner control, so
            // a finish is forwarded even before a configuration is set.
            this.control.OnFinished = this.OnFinished;
        }
        #endregion

        #region Event
        /// <summary>
        /// The on handle destroyed.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // The control disposes itself once its window handle is destroyed.
            if (!this.RecreatingHandle)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// The on finished.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        private void OnFinished(bool value)
        {
            // This can be reached from a non-UI thread. BeginInvoke posts FinishedOnLastPage to
            // the control's thread without blocking the caller. No handler means nothing is
            // raised.
            if (this.FinishedOnLastPage != null)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                        {
                            this.FinishedOnLastPage(this, new EventArgs());
                        }));
                }
                else
                {
                    this.FinishedOnLastPage(this, new EventArgs());
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Event to indicate finish.
        /// </summary>
        public event EventHandler FinishedOnLastPage;

        /// <summary>
        /// The on leave.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLeave(EventArgs e)
        {
            /* Do not close this form */
        }

        /// <summary>
        /// This method sets the configuration objects for loading.
        /// </summary>
        /// <param name="configurationPackage">
        /// The configuration Package.
        /// </param>
        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            // Going through the Configuration property rewires the finish callback as well.
            this.Configuration = configurationPackage.CreateConfiguration<NeedleTypeExchangeConfiguration>();
        }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        public NeedleTypeExchangeConfiguration Configuration
        {
            get
            {
                return this.control.Configuration;
            }

            set
            {
                // The callback is set again before the configuration is handed over, so it is in
                // place whatever the inner control does when the configuration is assigned.
                this.control.OnFinished = this.OnFinished;
                this.control.Configuration = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether has finished.
        /// </summary>
        public bool HasFinished
        {
            get
            {
                return this.control.HasFinished;
            }
        }

        /// <summary>
        /// The measure desired size.
        /// </summary>
        public void MeasureDesiredSize()
        {
            this.control.MeasureDesiredSize();
        }

        /// <summary>
        /// Gets the desired size.
        /// </summary>
        public Size DesiredSize
        {
            get
            {
                return this.control.DesiredSize;
            }
        }

        /// <summary>
        /// The begin close.
        /// </summary>
        public void BeginClose()
        {
            this.control.BeginClose();
        }

        /// <summary>
        /// Gets a value indicating whether is closing.
        /// </summary>
        public bool IsClosing
        {
            get
            {
                return this.control.IsClosing;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this.control.IsBusy;
            }
        }
        #endregion
    }
}
