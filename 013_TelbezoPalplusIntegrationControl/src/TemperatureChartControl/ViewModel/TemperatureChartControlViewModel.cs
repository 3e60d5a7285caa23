/*
 * Backs an OxyPlot chart in which each temperature module is one line series, with time on the
 * bottom axis and temperature on the left. Packages passed to Update go to a
 * TemperatureChartControlCollectorProcessor. UpdateAllModules moves each sample onto the WPF
 * dispatcher, and the private Update creates a module and its series the first time a Guid and
 * name pair is seen, then appends the value. TemperatureModules and Model.Series are added to and
 * cleared together, and every setter ends with UpdatePlotModel to redraw.
 */
namespace Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel
{
    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using PngExporter = OxyPlot.Wpf.PngExporter;
    using Telbezo.Palplus.Integration.Controls.Interaction;
    using Telbezo.Palplus.Controls.TemperaturePlot.Sources.ViewModels;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
    using Telbezo.Palplus.Integration.Driver.Entities;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    public class TemperatureChartControlViewModel : ViewModelBase
    {
        /// <summary>
        /// Maps a module description to its palette; GetColorByDescription gives the n-th module
        /// with that description the n-th color of the list, and SetColorsByModule replaces a list
        /// under the same key.
        /// </summary>
        private Dictionary<string, List<OxyColor>> dictDefaultColors = new Dictionary<string, List<OxyColor>>();

        private List<OxyColor> defaultAgitatorColors = new List<OxyColor>()
        {
            OxyColors.IndianRed,
			OxyColors.PaleVioletRed,
			OxyColors.MediumVioletRed,
			OxyColors.DarkViolet,
            OxyColors.RosyBrown
        };

        private List<OxyColor> defaultRowColors = new List<OxyColor>()
        {
            OxyColors.Green,
			OxyColors.DarkOliveGreen,
			OxyColors.DarkSeaGreen ,
			OxyColors.YellowGreen ,
            OxyColors.LimeGreen
        };

        private List<OxyColor> defaultStackColors = new List<OxyColor>()
        {
            OxyColors.Blue,
            OxyColors.DeepSkyBlue,
            OxyColors.MidnightBlue,
            OxyColors.SteelBlue,
            OxyColors.RoyalBlue
        };

        private List<OxyColor> defaultSyringeColors = new List<OxyColor>()
        {
            OxyColors.DarkOrange,
			OxyColors.OrangeRed,
			 OxyColors.Orange ,
			 OxyColors.DarkSalmon ,
            OxyColors.DarkOrchid
        };

        private List<OxyColor> defaultSPMEColors = new List<OxyColor>()
        {
            OxyColors.Brown,
			OxyColors.SandyBrown,
			OxyColors.DarkGray ,
			OxyColors.DarkMagenta ,
            OxyColors.DimGray
        };

        /// <summary>
        /// Kept as a field because SetDisplayUnit changes its title and lower bound after it has
        /// been added to the model.
        /// </summary>
        private readonly LinearAxis yAxis = new LinearAxis() { Position = AxisPosition.Left };
        /// <summary>
        /// Time of the first sample of the first module added; SetStartDateTime only fills it while
        /// it is null, and FitToView uses it as the left edge of the time axis.
        /// </summary>
        private DateTime? startDateTime = null;
        /// <summary>
        /// Unit symbol (°C, °F or K) chosen by SetDisplayUnit; every new sample is added with it as
        /// its target unit.
        /// </summary>
        private string displayUnit;
        /// <summary>
        /// Represents the default time period of the visible time range.
        /// </summary>
        private TimeSpan defaultVisibleTimeRange = TimeSpan.FromMinutes(1);
        private ICommand selectCommand;
        private ICommand exportToClipboardCommand;
        private ICommand fitToViewCommand;
        private ICommand resetToDefaultViewCommand;
        /// <summary>
        /// Created with a reference to this view model; receives each collector package passed to
        /// Update.
        /// </summary>
        private readonly TemperatureChartControlCollectorProcessor temperatureChartControlCollectorProcessor;
        private Logger logger = LogManager.GetCurrentClassLogger();

        public TemperatureChartControlViewModel()
        {
            this.selectCommand = new RelayCommand(x => this.UpdatePlotModel());
            this.fitToViewCommand = new RelayCommand(x => this.FitToView());
            this.resetToDefaultViewCommand = new RelayCommand(x => this.ResetToDefaultView());
            this.exportToClipboardCommand = new RelayCommand(x => this.ExportToClipboard());

            // Palettes must be registered before any module arrives, since module creation and
            // SetColorsByModule both look keys up here.
            this.SetDefaultColors();
            this.TemperatureModules = new ObservableCollection<TemperatureModuleViewModel>();

            this.Model = new PlotModel
            {
                Title = "Temperature plot",
                LegendBackground = OxyColor.FromAColor(200, OxyColors.White),
                LegendBorder = OxyColors.Black,
                LegendSymbolLength = 30.0,
                LegendTextColor = OxyColors.Black,
                LegendMargin = 5.0,
                LegendTitle = "Modules",
                LegendPlacement = LegendPlacement.Outside,
                LegendPosition = LegendPosition.RightTop
            };
            this.Model.IsLegendVisible = true;

            // Minimum and maximum both start at the current time, so the axis spans nothing until
            // samples move the maximum in Update.
            var timeAxis = new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                Minimum = DateTimeAxis.ToDouble(DateTime.Now),
                Maximum = DateTimeAxis.ToDouble(DateTime.Now),
                StringFormat = "HH:mm:ss",
                Title = "Time [HH:mm:ss]"
            };
            this.DateTimeAxis = timeAxis;

            this.Model.Axes.Add(this.yAxis);
            this.Model.Axes.Add(this.DateTimeAxis);

            this.Controller = new PlotController();
            // A left double click (click count 2) with no modifier keys runs FitToView.
            this.Controller.BindMouseDown(OxyMouseButton.Left, OxyModifierKeys.None, 2, new DelegateViewCommand<OxyMouseDownEventArgs>((a, b, c) => this.FitToView()));

            this.temperatureChartControlCollectorProcessor = new TemperatureChartControlCollectorProcessor(this);

            // Runs last because it sets the y axis title and the displayUnit field used by every
            // sample; TemperatureModules already exists here, so its loop runs over an empty
            // collection.
            this.SetDisplayUnit(TemperatureChartDisplayUnits.Celsius);


        }
        public ObservableCollection<TemperatureModuleViewModel> TemperatureModules { get; set; }

        /// <summary>
        /// Gets or sets the plot model.
        /// </summary>
        public PlotModel Model { get; set; }

        /// <summary>
        /// Gets or sets the Date Time Axis.
        /// </summary>
        /// <value>
        /// The Date Time Axis.
        /// </value>
        public DateTimeAxis DateTimeAxis { get; set; }

        /// <summary>
        /// Becomes true once the first series is added; Update raises the change notification at
        /// that moment.
        /// </summary>
        public bool AreModulesAvailable
        {
            get
            {
                return this.Model.Series.Any();
            }
        }
        public ICommand SelectCommand
        {
            get { return this.selectCommand; }
        }
        public ICommand ExportToClipboardCommand
        {
            get { return this.exportToClipboardCommand; }
        }
        public ICommand FitToViewCommand
        {
            get { return this.fitToViewCommand; }
        }
        public ICommand ResetToDefaultViewCommand
        {
            get { return this.resetToDefaultViewCommand; }
        }

        public IPlotController Controller { get; set; }

        private void SetDefaultColors()
        {
            this.dictDefaultColors.Add("Agitator", this.defaultAgitatorColors);
            this.dictDefaultColors.Add("Syringe", this.defaultSyringeColors);
            this.dictDefaultColors.Add("Stack", this.defaultStackColors);
            this.dictDefaultColors.Add("SPME", this.defaultSPMEColors);
            this.dictDefaultColors.Add("ROW", this.defaultRowColors);
        }

        /// <summary>
        /// Exports the plot model to a clip board.
        /// </summary>
        public void ExportToClipboard()
        {
            // Always a 600 by 400 pixel bitmap on a white background, whatever the on-screen chart
            // size.
            var pngExporter = new PngExporter { Width = 600, Height = 400, Background = OxyColors.White };
            var image = pngExporter.ExportToBitmap(this.Model);
            Clipboard.SetImage(image);
        }

        /// <summary>
        /// Exports the plot model as a PNG image into a memory stream.
        /// </summary>
        public MemoryStream ExportToPNG()
        {
            var stream = new MemoryStream();
            var pngExporter = new PngExporter { Width = 600, Height = 400, Background = OxyColors.White };
            pngExporter.Export(this.Model, stream);
            return stream;
        }

        /// <summary>
        /// Fits series to view.
        /// </summary>
        public void FitToView()
        {
            // Clears any zoom or pan first, then pins the time axis start to the first recorded
            // sample, so the whole history up to the latest sample is shown.
            this.Model.ResetAllAxes();

            DateTimeAxis.Minimum = DateTimeAxis.ToDouble((this.startDateTime));
            this.UpdatePlotModel();
        }

        public void ShowPlotByName(Guid objectId, string name)
        {
            HandlePlotDisplayByName(objectId, name, true);
        }
        public void HidePlotByName(Guid objectId, string name)
        {
            HandlePlotDisplayByName(objectId, name, false);
        }
        public void HideAllPlots()
        {
            // Only modules that are visible now are changed; IsSelected is kept equal to
            // IsVisible, and one redraw follows the loop.
            foreach (var temperatureModuleViewModel in this.TemperatureModules.Where(x => x.IsVisible))
            {
                temperatureModuleViewModel.IsVisible = false;
                temperatureModuleViewModel.IsSelected = false;
            }
            UpdatePlotModel();
        }
        public void ShowAllPlots()
        {
            foreach (var temperatureModuleViewModel in this.TemperatureModules.Where(x => !x.IsVisible))
            {
                temperatureModuleViewModel.IsVisible = true;
                temperatureModuleViewModel.IsSelected = true;
            }
            UpdatePlotModel();
        }

        private void HandlePlotDisplayByName(Guid objectId, string name, bool isDisplaying)
        {
            // Acts only when a module with this Guid and exact name currently has the opposite
            // visibility, so showing a plot that is already shown changes nothing and does not
            // redraw.
            if (this.TemperatureModules.Any(x => x.TemperatureModule.Guid.Equals(objectId) && x.TemperatureModule.Name.Equals(name) && x.IsVisible == !isDisplaying))
            {
                TemperatureModuleViewModel temperatureModuleViewModel = this.TemperatureModules.FirstOrDefault(x => x.TemperatureModule.Guid.Equals(objectId) && x.TemperatureModule.Name.Equals(name));

                if (temperatureModuleViewModel != null)
                {
                    temperatureModuleViewModel.IsVisible = isDisplaying;
                }

                TemperatureModuleViewModel temperatureModuleViewModel2 = this.TemperatureModules.FirstOrDefault(x => x.TemperatureModule.Guid.Equals(objectId) && x.TemperatureModule.Name.Equals(name));


                if (temperatureModuleViewModel2 != null)
                {
                    temperatureModuleViewModel2.IsSelected = isDisplaying;
                }

                this.UpdatePlotModel();
            }
        }

        public void ResetToDefaultView()
        {
            // Resets zoom, then shows the default one-minute window ending now; the maximum stays
            // at the latest sample time set by Update.
            this.Model.ResetAllAxes();
            this.SetTimeRange(this.defaultVisibleTimeRange);
            this.UpdatePlotModel();
        }

        /// <summary>
        /// Sets the title of the plot.
        /// </summary>
        /// <param name="title">The title.</param>
        public void SetPlotTitle(string title)
        {
            this.Model.Title = title;
            this.UpdatePlotModel();
        }
        public void SetDisplayUnit(TemperatureChartDisplayUnits displayUnit)
        {
            // Falls back to °C when no case matches; each case also sets the axis floor to
            // absolute zero in its scale, so panning cannot go below -273.15 °C, -459.67 °F or 0
            // K.
            var unit = "°C";

            switch (displayUnit)
            {
                case TemperatureChartDisplayUnits.Celsius:
                    this.yAxis.AbsoluteMinimum = -273.15;
                    unit = "°C";
                    break;
                case TemperatureChartDisplayUnits.Fahrenheit:
                    this.yAxis.AbsoluteMinimum = -459.67;
                    unit = "°F";
                    break;

                case TemperatureChartDisplayUnits.Kelvin:
                    this.yAxis.AbsoluteMinimum = 0.0;
                    unit = "K";
                    break;
            }

            this.yAxis.Title = string.Format("Temperature [{0}]", unit);
            this.displayUnit = unit;

            // update all current module data
            foreach (var temperatureModuleViewModel in this.TemperatureModules)
            {
                // Converts the points each module already holds to the new unit, so old and new
                // samples share one scale.
                temperatureModuleViewModel.TemperatureModule.SetTargetUnit(unit);
            }

            this.UpdatePlotModel();
        }
        /// <summary>
        /// Sets the time range.
        /// </summary>
        /// <param name="timespan">The time span.</param>
        public void SetTimeRange(TimeSpan timespan)
        {
            // Only the left edge moves: a span of 5 minutes set at 10:00:00 puts the minimum at
            // 09:55:00, while the maximum stays at the last sample time.
            this.DateTimeAxis.Minimum = DateTimeAxis.ToDouble(DateTime.Now.AddMinutes(-timespan.TotalMinutes));
            this.UpdatePlotModel();
        }

        public void SetXAxisStringFormat(string xAxisFormat)
        {
            // A format that fails the check is ignored, and the current format and title stay.
            if (IsValidDateFormat(xAxisFormat))
            {
                this.DateTimeAxis.StringFormat = xAxisFormat;
                this.DateTimeAxis.Title = string.Format("Time [{0}]", xAxisFormat);
                this.UpdatePlotModel();
            }
        }
        private bool IsValidDateFormat(string dateFormat)
        {
            try
            {
                // Formats the current time with the format and parses the text back with the same
                // format and culture; a throw from either step gives false, while for example
                // HH:mm:ss passes.
                string dateString = DateTime.Now.ToString(dateFormat);
                DateTime? parsed;
                parsed = DateTime.ParseExact(dateString, dateFormat, System.Globalization.CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void UpdatePlotModel()
        {
            // Notifies bindings of Model, then invalidates with updateData true so OxyPlot
            // re-reads the series points before redrawing.
            this.OnPropertyChanged("Model");
            if (this.Model != null)
            {
                this.Model.InvalidatePlot(true);
            }
        }

        private void SetStartDateTime(DateTime time)
        {
            // Only the first call has any effect; later modules keep the start time of the very
            // first one.
            if (!this.startDateTime.HasValue)
            {
                startDateTime = time;
            }
        }

        internal void UpdateAllModules(string name, string parent, Guid guid, string description, Quantity value, DateTime time)
        {
            // Null samples are logged at debug level and dropped, so no module or series is
            // created for them.
            if (value == null)
            {
                logger.Debug("Null value for module {0}",name);
                return;
            }
            // Module and series changes are made on the WPF UI thread, and Invoke runs Update
            // there synchronously; without a WPF Application, Update runs on the calling thread.
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() => Update(name, parent, guid, description, value, time)), new object[0]);
            }
            else
            {
                this.Update(name, parent, guid, description, value, time);
            }
        }

        private void Update(string name, string parent, Guid guid, string description, Quantity value, DateTime time)
        {
            // A module is identified by its Guid and name together; a new pair gets a view model
            // colored by its description and selected by default, and its line series is added to
            // the model.
            if (!TemperatureModules.Any(x => x.TemperatureModule.Guid.Equals(guid) && x.TemperatureModule.Name.Equals(name)))
            {

                TemperatureModuleViewModel temperatureModuleViewModel = new TemperatureModuleViewModel(name, parent,
                    guid, description, this.GetColorByDescription(description));

                temperatureModuleViewModel.IsSelected = true;
                this.TemperatureModules.Add(temperatureModuleViewModel);
                this.Model.Series.Add(temperatureModuleViewModel.LineSeries);

                this.OnPropertyChanged("AreModulesAvailable");

                // Only the first module's first sample actually sets the start time.
                SetStartDateTime(time);
            }
            // Appends the sample in the current display unit, then sets the time axis maximum to
            // this sample's time, so the right edge follows the last sample received.
            this.TemperatureModules.First(x => x.TemperatureModule.Guid.Equals(guid) && x.TemperatureModule.Name.Equals(name)).AddData(time, value,displayUnit);
            this.DateTimeAxis.Maximum = DateTimeAxis.ToDouble(time);

            this.UpdatePlotModel();
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            this.temperatureChartControlCollectorProcessor.Process(collectorDataPackage);
        }

        public void SetLegendVisibility(bool isVisible)
        {
            this.Model.IsLegendVisible = isVisible;
            this.UpdatePlotModel();
        }

        public void SetLegendTitle(string legendTitle)
        {
            this.Model.LegendTitle = legendTitle;
            this.UpdatePlotModel();
        }

        public void SetColorsByModule(TemperatureChartModules moduleName, List<System.Drawing.Color> colors)
        {
            string moduleName_str = "ROW";
            // Does nothing for an empty color list or when the enum member's name is not one of
            // the palette keys.
            if (colors.Any() && this.dictDefaultColors.ContainsKey(moduleName.ToString()))
            {
                switch (moduleName)
                {
                    case TemperatureChartModules.Agitator:
                        moduleName_str = "Agitator";
                        break;
                    case TemperatureChartModules.Syringe:
                        moduleName_str = "Syringe";
                        break;
                    case TemperatureChartModules.SPME:
                        moduleName_str = "SPME";
                        break;
                    case TemperatureChartModules.Stack:
                        moduleName_str = "Stack";
                        break;
                    case TemperatureChartModules.ROW:
                        moduleName_str = "ROW";
                        break;
                }
                // Replaces the palette by removing and adding it; modules already on the chart
                // keep their colors, and only modules created afterwards use the new list.
                this.dictDefaultColors.Remove(moduleName_str);
                List<OxyColor> cols = new List<OxyColor>();
                foreach (var c in colors)
                {
                    // Copies the alpha and RGB channels of each System.Drawing color into an
                    // OxyColor.
                    cols.Add(OxyColor.FromArgb(c.A, c.R, c.G, c.B));
                }
                this.dictDefaultColors.Add(moduleName_str, cols);
            }
        }

        private OxyColor GetColor()
        {
            if (this.defaultRowColors.Count <= this.TemperatureModules.Count)
            {
                return OxyColors.Black;
            }
            else
            {
                return this.defaultRowColors[this.TemperatureModules.Count];
            }
        }
        private OxyColor GetColorByDescription(string description)
        {
            if (this.dictDefaultColors.ContainsKey(description))
            {
                // The color depends on how many modules with this description already exist: with
                // two Syringe modules present the next one gets index 2, Orange; once the list is
                // used up, or for an unknown description, the color is Black.
                if (this.dictDefaultColors[description].Count <= this.TemperatureModules.Where(x => x.TemperatureModule.Description.Equals(description)).Count())
                {
                    return OxyColors.Black;
                }
                else
                {
                    return this.dictDefaultColors[description][this.TemperatureModules.Where(x => x.TemperatureModule.Description.Equals(description)).Count()];
                }

            }
            else
            {
                return OxyColors.Black;
            }

        }

        public void ClearPlot()
        {
            foreach (var module in this.TemperatureModules)
            {
                // Point lists are emptied before the modules and series are dropped; startDateTime
                // is not reset, so FitToView keeps the start time of the first sample seen before
                // clearing.
                module.LineSeries.ClearSelection();
                module.TemperatureModule.PlotDatas.Clear();
            }
            this.TemperatureModules.Clear();
            this.Model.Series.Clear();
            this.UpdatePlotModel();
        }

        public Stream GetValuesAsStream()
        {
            // Writes a tab-separated text block per module: a name line with the parent name in
            // parentheses when present, a column header, one line per point, then a blank line.
            IEnumerable<TemperatureModule> temperatureModules= this.TemperatureModules.Select(x => x.TemperatureModule);
            MemoryStream stream = new MemoryStream();
            StreamWriter sw = new StreamWriter(stream);

            foreach (var module in temperatureModules)
            {
                string parentname = module.ParentName;
                string name = module.Name;
                string description = string.Empty;
                if (!string.IsNullOrEmpty(parentname))
                {
                    description = string.Format("{0} ({1})", name, parentname);
                }
                else
                {
                    description = name;
                }
                sw.WriteLine("Module name: \t" + description);
                sw.WriteLine("Date \tTemperature");
                foreach (var datapoint in module.PlotDatas)
                {
                    // X is read back as an OLE Automation date, and Y is written with one decimal
                    // in the unit the points currently hold.
                    DateTime dt = DateTime.FromOADate(datapoint.GetDataPoint().X);
                    string temperature = datapoint.GetDataPoint().Y.ToString("0.0");
                    sw.WriteLine(dt + "\t" + temperature);
                }
                sw.WriteLine("");
            }
            // Flushes the writer and rewinds so the caller reads from the start; the writer is not
            // disposed because that would also close the returned stream.
            sw.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
