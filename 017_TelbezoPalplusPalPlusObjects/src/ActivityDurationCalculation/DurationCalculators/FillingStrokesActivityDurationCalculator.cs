using System;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// This FillingStrokes activity duration calculator calculates duration by organising the activity parameters.
	/// </summary>
	internal class FillingStrokesActivityDurationCalculator : ActivityDurationCalculator {
        /// <summary>
        /// Initializes a new instance of the <see cref="FillingStrokesActivityDurationCalculator"/> class
        /// with activity name argument.
        /// </summary>
        public FillingStrokesActivityDurationCalculator() : base("FillingStrokes") { }

        /// <summary>
        /// Calculates duration for related activity.
        /// </summary>
        /// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
        /// <param name="currentTime">The current time of the entire experiment.</param>
        /// <returns>Duration of current activity object in seconds. Returns zero in case of missing parameter values.</returns>
        public override int CalculateDuration(IActivityData activityData, int currentTime) {
            var activity = ActivityFactory.Create<FillingStrokes>(activityData);
			var vol = activity.Volume;
			var aspirateFlowRate = activity.AspirateFlowRate;
			var dispenseFlowRate = activity.DispenseFlowRate;
			var pullupDelay = activity.PullupDelay;
			var dispenseDelay = activity.DispenseDelay;
			// Any missing parameter makes the duration zero; Count is not checked here and is read
			// directly below.
			if (!ParameterUtils.AllParametersHaveValues(vol,aspirateFlowRate,dispenseFlowRate,pullupDelay,dispenseDelay)) {
                return 0;
			}

			var pullupDelayValue = pullupDelay.QuantityValue;
		
			var dispenseDelayValue = dispenseDelay.QuantityValue;
            var volumeValue = vol.QuantityValue;
			var aspirateFlowRateValue = aspirateFlowRate.QuantityValue;
			var dispenseFlowRateValue = dispenseFlowRate.QuantityValue;
			// Either flow rate being zero returns zero instead of dividing by zero.
			if (aspirateFlowRateValue.IsZero() || dispenseFlowRateValue.IsZero()) return 0;
			// One stroke is an aspirate plus a dispense, each volume over its flow rate plus its
			// delay.
			var aspirateTime = volumeValue.ValueSI / aspirateFlowRateValue.ValueSI + pullupDelayValue.ValueSI;
			var dispenseTime = volumeValue.ValueSI / dispenseFlowRateValue.ValueSI + dispenseDelayValue.ValueSI;
			var strokeCount = activity.Count.Value;
			// Count times one stroke, rounded to the nearest integer rather than up as elsewhere:
			// 3 strokes of 2.5 + 1 and 2.5 + 0.5 give 19.5, which becomes 20.
			return Convert.ToInt32(strokeCount * (aspirateTime + dispenseTime));
		}
	}
}
