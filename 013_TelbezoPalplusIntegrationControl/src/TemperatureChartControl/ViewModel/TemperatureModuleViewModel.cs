namespace Telbezo.Palplus.Controls.TemperaturePlot.Sources.ViewModels
{
    using System;
    using OxyPlot;
    using OxyPlot.Series;
    using Telbezo.Palplus.Integration.Controls;
    using Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel;
    using Telbezo.Palplus.Integration.Driver.Entities;

    /// <summary>
    /// One temperature curve of the chart: the module's readings and the line series drawing them.
    /// IsVisible shows or hides the curve; IsSelected is the state of its entry in the module list.
    /// </summary>
    public class TemperatureModuleViewModel : ViewModelBase
    {
        private bool isVisible = true;
        private bool isSelected;

        public TemperatureModuleViewModel(string name, string parentName, Guid guid, string description, OxyColor color)
        {
            this.TemperatureModule = new TemperatureModule(name, parentName, guid, description);
            this.LineSeries = new LineSeries
            {
                Title = string.IsNullOrEmpty(parentName) ? name : string.Format("{0} ({1})", name, parentName),
                Color = color,
                ItemsSource = this.TemperatureModule.PlotDatas
            };
        }

        public TemperatureModule TemperatureModule { get; private set; }

        public LineSeries LineSeries { get; private set; }

        public string DisplayName
        {
            get { return this.LineSeries.Title; }
        }

        public bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                this.isVisible = value;
                this.LineSeries.IsVisible = value;
                this.OnPropertyChanged("IsVisible");
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                this.isSelected = value;
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Adds a reading, converted to the display unit.
        /// </summary>
        public void AddData(DateTime time, Quantity value, string displayUnit)
        {
            this.TemperatureModule.AddPlotData(time, value, displayUnit);
        }
    }
}
