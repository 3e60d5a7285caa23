/*
 * A WPF user control that shows tool status through a ToolStatusViewModel, created the first time
 * Configuration is set. SetConfiguration builds that configuration from a data packet.
 * Configuration must be set before any other member is used, since each getter and method reads
 * the view model, which is null until then.
 */
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.Interaction;
using Telbezo.Palplus.Integration.Controls.ToolStatusControl;
using Telbezo.Palplus.Integration.Controls.ToolStatusControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

namespace Telbezo.Palplus.Integration.Controls.Implementation.ToolStatusControl.WPF
{
	/// <summary>
	/// Interaction logic for ToolStatus.xaml
	/// </summary>
	public partial class ToolStatus : UserControl
	{
		private ToolStatusViewModel viewModel;
		public ToolStatus()
		{
			InitializeComponent();
		}

		public void SetConfiguration(UserControlDataPacket configurationPackage)
		{
			Configuration = configurationPackage.CreateConfiguration<ToolUpdateConfiguration>();
		}

		public ToolUpdateConfiguration Configuration
		{
			get { return viewModel.ControlConfiguration; }
			set
			{
				// Clearing DataContext and assigning it again makes bindings re-evaluate even when
				// the same view model instance is kept.
				DataContext = null;
				if (viewModel == null)
				{
					// Created once in dark style; later configurations reuse this instance.
					viewModel = new ToolStatusViewModel(isDarkStyle: true);
				}
				DataContext = viewModel;
				viewModel.ControlConfiguration = value;
			}
		}

		public bool ShowUserDescriptions
		{
			get
			{
				return viewModel.ShowUserDescriptions;
			}
			set
			{
				viewModel.ShowUserDescriptions = value;
			}
		}

		public void Update(ControlCollectorDataPackage clientPackage)
		{
			viewModel.Update(clientPackage);
		}

		public void SetToolStatusType(ToolStatusType toolStatusType)
		{
			viewModel.SetToolStatusTypeMode(toolStatusType);
		}

		public void MeasureDesiredSize()
		{
			// Measuring first at 1x1 and then unbounded changes the constraint, so WPF remeasures
			// and DesiredSize reports the content's natural size.
			Measure(new Size(1,1));
			Measure(new Size(double.MaxValue, double.MaxValue));
		}
	}
}
