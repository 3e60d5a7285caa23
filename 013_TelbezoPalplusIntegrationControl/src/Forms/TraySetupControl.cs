/*
 * Windows Forms wrapper that hosts a WPF tray setup control. It takes a TrayConfiguration, either
 * directly or built from a UserControlDataPacket, and forwards configuration and size measurement
 * to the inner control.
 */
using System;
using Telbezo.Palplus.Integration.Controls.WPF;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;

namespace Telbezo.Palplus.Integration.Controls.Forms
{
    public partial class TraySetupControl : System.Windows.Forms.UserControl, IConfigurationDataControl
    {
        public TraySetupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes only when the handle is destroyed for good, not while RecreatingHandle marks a
        /// rebuild that keeps the control alive.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            if (!RecreatingHandle)
            {
                Dispose();
            }
        }

        public void SetConfiguration(UserControlDataPacket configurationPackage)
        {
            this.Configuration = configurationPackage.CreateConfiguration<TrayConfiguration>();
        }

        public TrayConfiguration Configuration
        {
            get { return control.Configuration; }
            set { control.Configuration = value; }
        }

      public void MeasureDesiredSize()
        {
            control.MeasureDesiredSize();
        }

        public System.Windows.Size DesiredSize
        {
            get { return control.DesiredSize; }
        }
    }
}
