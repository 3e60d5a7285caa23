/*
 * Passes collector rows to a ValveDrivesViewModel. Each row's key dictionary must carry a GUID and
 * at least one of Port, Status or ShowLocation. A ShowLocation value is parsed as a bool and sent
 * to UpdateShowLocation, which ends handling of that row. Otherwise port and status, either of
 * which may be null, go to UpdateValveDrive.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.ViewModel
{
	internal class ValveDrivesControlCollectorProcessor : ControlCollectorDataProcessor
	{
		internal readonly ValveDrivesViewModel Model;

		internal ValveDrivesControlCollectorProcessor(ValveDrivesViewModel viewModel)
		{
			if (viewModel == null)
			{
				return;
			}

			Model = viewModel;
		}
		protected override void Process(ControlDataCollectorRow dataCollectorRow)
		{
			if (dataCollectorRow == null)
			{
				return;
			}
			IDictionary<string, string> key = dataCollectorRow.Key as IDictionary<string, string>;
			if (key == null)
			{
				return;
			}

			string port = null;
			string status = null;
			string showLocation = null;
			string guidString;
			if (!key.TryGetValue("GUID", out guidString))
			{
				return;
			}
			// The Guid constructor throws if the string is not a valid GUID, and nothing here
			// catches it.
			var guid = new Guid(guidString);
			bool hasPort = key.TryGetValue("Port", out port);
			bool hasStatus = key.TryGetValue("Status", out status);
			bool hasShowLocation = key.TryGetValue("ShowLocation", out showLocation);
			if (!hasPort && !hasStatus && !hasShowLocation)
			{
				return;
			}
			// ShowLocation takes precedence: Port and Status in the same row are then ignored.
			// bool.Parse accepts only "true" or "false" in any letter case, and throws on any
			// other text.
			if (showLocation != null)
			{
				bool locationShown = bool.Parse(showLocation);
				Model.UpdateShowLocation(guid, locationShown);
				return;
			}
			Model.UpdateValveDrive(guid, port, status);
		}
	}
}
