/*
 * Code-behind for a temperature chart control. The constructor builds a
 * TemperatureChartControlViewModel, stores it and makes it the DataContext. Every public method
 * after MeasureDesiredSize forwards its call unchanged to that view model.
 */
namespace Telbezo.Palplus.Integration.Controls.WPF
{

	using Telbezo.Palplus.Integration.Controls.TemperatureChartControl.ViewModel;
	using Telbezo.Palplus.Integration.Driver.Controls.Collectors;

	/// <summary>
	/// Interaction logic for TemperatureStatusControl.xaml
	/// </summary>
	public partial class TemperatureStatusControl
	{
		private TemperatureChartControlViewModel viewModel;

		public TemperatureStatusControl()
		{
			this.InitializeComponent();

			// The same instance serves as binding source for the XAML and as target of the
			// forwarding methods, so both work on the same chart state.
			this.DataContext = this.viewModel = new TemperatureChartControlViewModel();
		}

		public virtual void MeasureDesiredSize()
		{ // See this msdn article for description of this bug
			// http://msdn.microsoft.com/en-us/library/ms742257.aspx
			this.Measure(new System.Windows.Size(1, 1));
			// Measuring first at 1 by 1 changes the available size, so this second call is not
			// skipped as unchanged, and DesiredSize reflects the content's unconstrained size.
			this.Measure(new System.Windows.Size(double.MaxValue, double.MaxValue));
		}

		public void ExportToClipboard()
		{
			this.viewModel.ExportToClipboard();
		}

		public System.IO.MemoryStream ExportToPNG()
		{
			return this.viewModel.ExportToPNG();
		}

		public void FitToView()
		{
			this.viewModel.FitToView();
		}

		public void ResetToDefaultView()
		{
			this.viewModel.ResetToDefaultView();
		}

		public void HidePlotByName(System.Guid objectId, string name)
		{
			this.viewModel.HidePlotByName(objectId, name);
		}

		public void ShowPlotByName(System.Guid objectId, string name)
		{
			this.viewModel.ShowPlotByName(objectId, name);
		}

		public void ShowAllPlots()
		{
			this.viewModel.ShowAllPlots();
		}

		public void HideAllPlots()
		{
			this.viewModel.HideAllPlots();
		}

		public void SetDisplayUnit(TemperatureChartDisplayUnits displayUnit)
		{
			this.viewModel.SetDisplayUnit(displayUnit);
		}
		
		public void SetPlotTitle(string title)
		{
			this.viewModel.SetPlotTitle(title);
		}

		public void SetTimeRange(System.TimeSpan timespan)
		{
			this.viewModel.SetTimeRange(timespan);
		}

		public void SetXAxisStringFormat(string xAxisFormat)
		{
			this.viewModel.SetXAxisStringFormat(xAxisFormat);
		}

		public void SetColorsByModule(TemperatureChartModules module, System.Collections.Generic.List<System.Drawing.Color> colors)
		{
			this.viewModel.SetColorsByModule(module, colors);
		}

		public void SetLegendVisibility(bool isVisible)
	 	{
		this.viewModel.SetLegendVisibility(isVisible);
	  }

		public void SetLegendTitle(string legendTitle)
		{
			this.viewModel.SetLegendTitle(legendTitle);
		}

		/// <summary>
		/// Data packages go straight to the view model, and nothing is buffered here.
		/// </summary>
		public void Update(ControlCollectorDataPackage collectorDataPackage)
		{
			this.viewModel.Update(collectorDataPackage);
		}

		public void ClearPlot()
		{
			this.viewModel.ClearPlot();
		}

		public System.IO.Stream GetValuesAsStream()
		{
			return this.viewModel.GetValuesAsStream();
		}
	}
}
