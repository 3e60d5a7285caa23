using System;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// This DispenseSyringeActivityDurationCalculator calculates the duration for DispenseSyringe activity.
	/// </summary>
	internal class DispenseSyringeActivityDurationCalculator : ActivityDurationCalculator {
		/// <summary>
		/// Initializes a new instance of the <see cref="DispenseSyringeActivityDurationCalculator"/> class 
		/// with activity name argument.
		/// </summary>
		public DispenseSyringeActivityDurationCalculator() : base("DispenseSyringe") { }

		/// <summary>
		/// Calculates duration for related activity.
		/// </summary>
		/// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
		/// <param name="currentTime">The current time of the entire experiment.</param>
		/// <returns>Duration of current activity object in seconds. Returns zero in case of missing parameter values.</returns>
		public override int CalculateDuration(IActivityData activityData, int currentTime) {
            var activity = ActivityFactory.Create<DispenseSyringe>(activityData);
		    var volume = activity.Volume;
			var flowRate = activity.FlowRate;
			// Any missing parameter makes the duration zero.
			if (!ParameterUtils.AllParametersHaveValues(volume, flowRate)) {
                return 0;
			}

			var volumeValue = volume.QuantityValue;
			var flowRateValue = flowRate.QuantityValue;
            // A zero flow rate returns zero instead of dividing by zero.
            if (flowRateValue.IsZero()) return 0;
			// Volume over flow rate, rounded up: 10 µL at 4 µL/s gives 2.5, so 3 s.
			return ConvertToSeconds(Math.Ceiling(volumeValue.ValueSI / flowRateValue.ValueSI));
		}
	}
}
