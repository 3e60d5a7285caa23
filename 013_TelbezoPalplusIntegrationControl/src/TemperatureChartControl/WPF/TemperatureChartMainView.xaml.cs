using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using System.Collections.Generic;
using System.Drawing;

namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.WPF
{
    /// <summary>
    /// Interaction logic for TemperatureChartMainView.xaml
    /// </summary>
    public partial class TemperatureChartMainView : UserControl
    {
        /// <summary>
        /// The view owns this view model; every public method below only forwards to it.
        /// </summary>
        private TemperatureChartControlViewModel viewModel = null;
        public TemperatureChartMainView()
            : base()
        {
            InitializeComponent();
            // The same instance serves as data context and as forwarding target, so bindings and
            // calls see one state.
            DataContext = viewModel = new TemperatureChartControlViewModel();
        }

        /// <summary>
        /// Measures twice so WPF computes a fresh desired size even when a layout pass has already
        /// run.
        /// </summary>
        public virtual void MeasureDesiredSize()
        {
            // A tiny first constraint makes the following measure call differ from any cached one,
            // forcing layout to re-run.
            Measure(new System.Windows.Size(1, 1));
            // Unbounded constraints let DesiredSize report the natural size of the content.
            Measure(new System.Windows.Size(double.MaxValue, double.MaxValue));
        }

        public void ExportToClipboard()
        {
            viewModel.ExportToClipboard();
        }

        /// <summary>
        /// Returns an image of the chart as an in-memory PNG stream; the caller disposes it.
        /// </summary>
        public MemoryStream ExportToPNG()
        {
            return viewModel.ExportToPNG();
        }

        /// <summary>
        /// Zommt in die Gae rein so dass alle Plots angezeigt werden.
        /// </summary>
        public void FitToView()
        {
            viewModel.FitToView();
        }

        /// <summary>
        /// Setzt die Achsen auf den ursprünglichen Zustand 
        /// </summary>
        public void ResetToDefaultView()
        {
            viewModel.ResetToDefaultView();
        }

        /// <summary>
        /// Blendet einen Plot anhand der Instanzkennung im Sichtbarkeitsstatus aus. Wenn Alle Plots einer Instanz ausgeblendet sind, 
        /// werden auch alle Achsenbeschriftungen ausgeblendet.
        /// </summary>
        public void HidePlotByName(Guid objectId, string name)
        {
            // The object id and the name together pick the plot, so equal names under different
            // instances stay apart.
            viewModel.HidePlotByName(objectId, name);
        }

        /// <summary>
        /// Zeigt einen Plot im Sichtbarkeitsstatus an anhand der Instanzkennung. Wenn Alle Plots einer Instanz ausgeblendet sind, 
        /// werden auch alle Achsenbeschriftungen ausgeblendet.
        /// </summary>
        public void ShowPlotByName(Guid objectId, string name)
        {
            viewModel.ShowPlotByName(objectId, name);
        }

        /// <summary>
        /// Setzt alle Plots in den sichtbaren Zustand
        /// </summary>
        public void ShowAllPlots()
        {
            viewModel.ShowAllPlots();
        }

        /// <summary>
        /// Setzt alle Plots in den verstecken Zustand
        /// </summary>
        public void HideAllPlots()
        {
            viewModel.HideAllPlots();
        }

        /// <summary>
        /// Setzt den DisplayModus
        /// </summary>
        public void SetDisplayUnit(TemperatureChartDisplayUnits displayUnit)
        {
            viewModel.SetDisplayUnit(displayUnit);
        }

        /// <summary>
        /// Setzt ein Titel für den PLot
        /// </summary>
        public void SetPlotTitle(string title)
        {
            viewModel.SetPlotTitle(title);
        }

        /// <summary>
        /// Setzt die Zeitachse 
        /// </summary>
        public void SetTimeRange(TimeSpan timespan)
        {
            viewModel.SetTimeRange(timespan);
        }

        /// <summary>
        /// Setzt den Datum- Zeitformat auf der X-Achse
        /// </summary>
        public void SetXAxisStringFormat(string xAxisFormat)
        {
            viewModel.SetXAxisStringFormat(xAxisFormat);
        }

        /// <summary>
        /// Setzt eine bestimmte Farbe für das Modul der Temperatursensoren
        /// </summary>
        public void SetColorsByModule(TemperatureChartModules module, List<Color> colors)
        {
            viewModel.SetColorsByModule(module, colors);
        }

        /// <summary>
        /// Sets the visibility of the legend
        /// </summary>
        public void SetLegendVisibility(bool isVisible)
        {
            viewModel.SetLegendVisibility(isVisible);
        }

        /// <summary>
        /// Sets the title of the legend
        /// </summary>
        public void SetLegendTitle(string legendTitle)
        {
            viewModel.SetLegendTitle(legendTitle);
        }

        /// <summary>
        /// Feeds a collector data package into the chart; the view model decides how readings are
        /// added.
        /// </summary>
        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            viewModel.Update(collectorDataPackage);
        }
        
        /// <summary>
        /// Löscht alle im Chart vorhandenen Daten.
        /// </summary>
        public void ClearPlot()
        {
            viewModel.ClearPlot();
        }

        /// <summary>
        /// Exports the plotted values as a stream, which the caller owns and closes.
        /// </summary>
        public Stream GetValuesAsStream()
        {
            return viewModel.GetValuesAsStream();
        }
    }
}
