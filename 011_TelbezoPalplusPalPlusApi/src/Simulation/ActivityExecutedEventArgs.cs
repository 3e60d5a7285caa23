/*
 * Carries one executed activity and its result as read-only event data; the activity is required,
 * while the result may be null.
 */
namespace Telbezo.Palplus.PalPlusApi.Simulation
{
	using System;
	using Telbezo.Palplus.PalPlusApi.Remote;

	public class ActivityExecutedEventArgs : EventArgs
	{
		public ActivityExecutedEventArgs(IActivityData activity, ActivityResultData resultData)
		{
			if (activity == null)
			{
				throw new ArgumentNullException("activity");
			}

			this.Activity = activity;
			this.Result = resultData;
		}

		public IActivityData Activity { get; private set; }

		public ActivityResultData Result { get; private set; }
	}
}
