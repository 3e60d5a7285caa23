using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// This FastInjectSampleGC activity duration calculator calculates duration by uiogranising the activity parameters.
	/// </summary>
	internal class FastInjectSampleGcActivityDurationCalculator : InjectSampleActivityDurationCalculator {
		/// <summary>
		/// Initializes a new instance of the <see cref="FastInjectSampleGcActivityDurationCalculator"/> class 
		/// with activity name argument.
		/// </summary>
		public FastInjectSampleGcActivityDurationCalculator() : base("FastInjectSampleGC", 18) { }

		/// <summary>
		/// Calculates duration for related activity.
		/// </summary>
		/// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
		/// <param name="currentTime">The current time of the entire experiment.</param>
		/// <returns>Duration of current activity object in seconds. Returns zero in case of missing parameter values.</returns>
		public override int CalculateDuration(IActivityData activityData, int currentTime) {
			// The shared injection logic gets the timer parameters; the 18 passed to the base
			// constructor is used there.
			var activity = ActivityFactory.Create<FastInjectSampleGC>(activityData);
			// currentTime is passed on so the base class can account for timers relative to the
			// experiment time.
			return CalculateDuration(activity.Timer, activity.WaitTimer, activity.WaitTime, currentTime);
		}
	}
}
