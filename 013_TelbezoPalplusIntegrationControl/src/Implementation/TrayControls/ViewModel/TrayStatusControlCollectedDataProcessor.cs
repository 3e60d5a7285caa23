/*
 * Forwards collector rows to a TrayStatusViewModel. Any row whose data is a SamplePositionHistory
 * updates vial status under its key. Two keys also set the status message: one takes the data as
 * text, the other reports a completed batch. Other keys are ignored.
 */
namespace Telbezo.Palplus.Integration.Controls.Implementation.TrayControls.ViewModel
{
	using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
	using Telbezo.Palplus.Integration.Driver.Controls.Collectors;

	internal class TrayStatusControlCollectedDataProcessor : ControlCollectorDataProcessor
	{
		private TrayStatusViewModel _control;

		internal TrayStatusControlCollectedDataProcessor(TrayStatusViewModel control)
		{
			_control = control;
		}

		protected override void Process(ControlDataCollectorRow data)
		{
			var key = (string)data.Key;
			var samplePositionHistory = data.Data as SamplePositionHistory;
			if (samplePositionHistory != null)
			{
				_control.UpdateVialStatus(key, samplePositionHistory);
			}
			switch (key)
			{
				case "StatusMessageChanged":
					_control.StatusMessage = (string)data.Data;
					break;
				case "JobBatchCompleted":
					// Data is formatted through its ToString; data 7 gives "Batch 7 completed.".
					_control.StatusMessage = $"Batch {data.Data} completed.";
					break;
			}
		}
	}
}
