/*
 * Wraps a WPF TemperatureStatusControl in a Windows Forms UserControl so a WinForms host can show
 * the temperature chart, and passes every public call straight to that child. The child sits in an
 * ElementHost2 that fills the whole control. It stays collapsed until the Load event fires, and
 * the control disposes itself once its window handle is destroyed for good. Sizing takes two
 * steps: measure the WPF child, then copy its desired size plus fixed padding onto this control.
 */
namespace Telbezo.Palplus.Integration.Controls.Forms
{
    using Telbezo.Palplus.Integration.Controls.Base;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
    using Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel;
    using Telbezo.Palplus.Integration.Controls.WPF;
    using OxyPlot;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows;
    using System.Windows.Forms;

    public partial class TemperatureChartControl : UserControl, IDataCollectorControl
    {
        public TemperatureChartControl()
        {
            InitializeComponent();
            // Hidden until the host form is loaded; the Load handler below makes it visible, so
            // the chart is not rendered while the host is still being built.
            this.control.Visibility=System.Windows.Visibility.Collapsed;
            this.Load += (sender, args) =>
                {
                    this.control.Visibility = System.Windows.Visibility.Visible;
                };
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // RecreatingHandle is true while WinForms destroys and rebuilds the handle, for
            // example after some style changes; disposing then would tear down a control still in
            // use, so only a final handle destruction calls Dispose.
            if (!this.RecreatingHandle)
            {
                this.Dispose();
            }
        }

        public void MeasureDesiredSize()
        {
            this.control.MeasureDesiredSize();
        }

        /// <summary>
        /// Returns what the WPF child computed at its last measure pass, so call MeasureDesiredSize
        /// first to get a current value.
        /// </summary>
        public System.Windows.Size DesiredSize
        {
            get
            {
                return this.control.DesiredSize;        
            }
        }

        public void ApplyDesiredSize()
        {
            this.control.MeasureDesiredSize();
            System.Windows.Size size = this.control.DesiredSize;
            // Casting truncates the fractional size before the fixed padding is added: a desired
            // size of 400.7 by 300.2 gives a control of 432 by 396.
            this.Width = ((int)size.Width) + 32;
            this.Height = ((int)size.Height) + 96;
        }
        public void ExportToClipboard()
        {
            this.control.ExportToClipboard();
        }
        public MemoryStream ExportToPNG()
        {
            return this.control.ExportToPNG();
        }
        public void FitToView()
        {
            this.control.FitToView();
        }
        public void ResetToDefaultView()
        {
            this.control.ResetToDefaultView();
        }
        public void HidePlotByName(Guid objectId, string name)
        {
            this.control.HidePlotByName(objectId, name);
        }
        public void ShowPlotByName(Guid objectId, string name)
        {
            this.control.ShowPlotByName(objectId, name);
        }
        public void ShowAllPlots()
        {
            this.control.ShowAllPlots();
        }
        public void HideAllPlots()
        {
            this.control.HideAllPlots();
        }
        public void SetDisplayUnit(Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel.TemperatureChartDisplayUnits displayUnit)
        {
            this.control.SetDisplayUnit(displayUnit);
        }
        public void SetPlotTitle(string title)
        {
            this.control.SetPlotTitle(title);
        }
        public void SetTimeRange(TimeSpan timespan)
        {
            this.control.SetTimeRange(timespan);
        }
        public void SetXAxisStringFormat(string xAxisFormat)
        {
            this.control.SetXAxisStringFormat(xAxisFormat);
        }
        public void SetColorsByModule(Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel.TemperatureChartModules module, List<Color> colors)
        {
            this.control.SetColorsByModule(module, colors);
        }
        /// <summary>
        /// Hands a collector data package to the WPF child; this is the only method here that feeds
        /// new samples into the chart.
        /// </summary>
        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            this.control.Update(collectorDataPackage);
        }
        public void SetLegendVisibility(bool isVisible)
        {
            this.control.SetLegendVisibility(isVisible);
        }
        public void SetLegendTitle(string legendTitle)
        {
            this.control.SetLegendTitle(legendTitle);
        }
        public void ClearPlot()
        {
            this.control.ClearPlot();
        }
        public System.IO.Stream GetValuesAsStream()
        {
            return this.control.GetValuesAsStream();
        }
    }
}
