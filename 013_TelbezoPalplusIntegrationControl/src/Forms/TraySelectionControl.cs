/*
 * Windows Forms wrapper that hosts a WPF tray selection control in an ElementHost2, and its public
 * members forward to that inner control. A caller supplies a TrayConfiguration, either directly or
 * built from a UserControlDataPacket. It then reads or sets the selected vial positions and tray
 * holder. MeasureDesiredSize and DesiredSize expose the inner control's layout size.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Controls.WPF;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using System.ComponentModel;

namespace Telbezo.Palplus.Integration.Controls.Forms
{
    public partial class TraySelectionControl : System.Windows.Forms.UserControl, IConfigurationDataControl
    {
        public TraySelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the control once its window handle is gone for good. RecreatingHandle is true
        /// while Windows Forms rebuilds the handle, and disposing at that point would destroy a
        /// control still in use.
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

        /// <summary>
        /// Browsable(true) lists the property in the designer's property grid.
        /// </summary>
        [Browsable(true)]
        public bool MultiSelection
        {
            get { return control.MultiSelection; }
            set { control.MultiSelection = value; }
        }

        [Browsable(true)]
        public bool HideInjectionOrder
        {
            get { return control.HideInjectionOrder; }
            set { control.HideInjectionOrder = value; }
        }

        [Browsable(true)]
        public bool ShowConcecutiveSampleIndex
        {
            get { return control.ShowConcecutiveSampleIndex; }
            set { control.ShowConcecutiveSampleIndex = value; }
        }

        public void SetSelectedVialPositions(IEnumerable<ISamplePosition> selectedVialPositions)
        {
            // Null is rejected here so it never reaches the inner control, while an empty sequence
            // passes through.
            if (selectedVialPositions == null)
            {
                throw new ArgumentNullException("selectedVialPositions");
            }

            control.SetSelectedVialPositions(selectedVialPositions);
        }

        public IEnumerable<ISamplePosition> GetSelectedVialsPositions()
        {
            return control.GetSelectedVialsPositions();
        }

        public string SelectedTrayHolder
        {
            get { return control.SelectedTrayHolder; }
            set { control.SelectedTrayHolder = value; }
        }

        public IEnumerable<string> TrayHolderNames
        {
            get { return control.TrayHolderNames; }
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
