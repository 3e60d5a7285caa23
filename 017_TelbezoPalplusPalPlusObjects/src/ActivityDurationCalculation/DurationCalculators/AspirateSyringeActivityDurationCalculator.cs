using System;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// This AspirateSyringe activity duration calculator calculates duration from activity parameters.
	/// </summary>
	internal class AspirateSyringeActivityDurationCalculator : ActivityDurationCalculator {
		/// <summary>
		/// Initializes a new instance of the <see cref="AspirateSyringeActivityDurationCalculator"/> class 
		/// with activity name argument.
		/// </summary>
		public AspirateSyringeActivityDurationCalculator() : base("AspirateSyringe") { }

		/// <summary>
		/// Calculates duration for related activity.
		/// </summary>
		/// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
		/// <param name="currentTime">The current time of the entire experiment.</param>
		/// <returns>Duration of current activity object in seconds. Returns zero in case of missing parameter values.</returns>
		public override int CalculateDuration(IActivityData activityData, int currentTime) {
			var activity = ActivityFactory.Create<AspirateSyringe>(activityData);
			var volume = activity.Volume;
			var pullupDelay = activity.PullupDelay;
			var flowRate = activity.FlowRate;

			// Any missing parameter makes the duration zero.
			if (!ParameterUtils.AllParametersHaveValues(volume, pullupDelay, flowRate)) {
				return 0;
			}

			var flowRateValue = flowRate.QuantityValue;
            // A zero flow rate returns zero instead of dividing by zero.
            if (flowRateValue.IsZero()) return 0;

			var volumeValue = volume.QuantityValue;
			var delay = pullupDelay.QuantityValue;
			// Volume over flow rate plus pull-up delay, rounded up: 10 µL at 4 µL/s with a 1 s
			// delay gives 2.5 + 1, so 4 s.
			return ConvertToSeconds(Math.Ceiling(volumeValue.ValueSI / flowRateValue.ValueSI + delay.ValueSI));
		}
	}
}
