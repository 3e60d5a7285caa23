using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Activities;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// This Beep activity duration calculator calculates duration from activity parameters.
	/// </summary>
	internal class BeepActivityDurationCalculator : ActivityDurationCalculator {
		/// <summary>
		/// Initializes a new instance of the <see cref="BeepActivityDurationCalculator"/> class.
		/// with activity name argument.
		/// </summary>
		public BeepActivityDurationCalculator() : base("Beep") { }

		/// <summary>
		/// Calculates duration for related activity.
		/// </summary>
		/// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
		/// <param name="currentTime">The current time of the entire experiment.</param>
		/// <returns>Duration of current activity object in seconds. Returns zero in case of missing parameter values.</returns>
        public override int CalculateDuration(IActivityData activityData, int currentTime) {
			// A missing Duration parameter yields zero through ConvertToSeconds.
			var activity = ActivityFactory.Create<Beep>(activityData);
			return ConvertToSeconds(activity.Duration);
		}
	}
}
