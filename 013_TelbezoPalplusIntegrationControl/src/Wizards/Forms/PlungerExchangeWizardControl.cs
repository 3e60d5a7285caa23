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
    /// The plunger exchange wizard control.
    /// </summary>
    public partial class PlungerExchangeWizardControl : UserControl
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PlungerExchangeWizardControl"/> class.
        /// </summary>
        public PlungerExchangeWizardControl()
        {
            this.InitializeComponent();
            // The finish callback is wired as soon as the inner control exists, so a finish is
            // forwarded even before any configuration arrives.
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
            // Disposing here ties the control's lifetime to its window handle; the host does not
            // dispose it separately.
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
            // The callback may come from a worker thread. BeginInvoke queues the event on the
            // control's own thread and returns at once. Without a handler, nothing is raised.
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
            // Assigning through the property also rewires the finish callback before the
            // configuration reaches the inner control.
            this.Configuration = configurationPackage.CreateConfiguration<PlungerExchangeConfiguration>();
        }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        public PlungerExchangeConfiguration Configuration
        {
            get
            {
                return this.control.Configuration;
            }

            set
            {
                // The callback is re-assigned ahead of the configuration, so it is present before
                // the inner control receives the new configuration.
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
