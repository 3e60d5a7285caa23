using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// An activity duration calculator for the ChangeTool activity. It calculates the time required for the CoreDevices to 
	/// move from one position to another. This duration calculator differs from the other persistable duration calculators
	/// in the sense that it has a default value when no calculated values are loaded.
	/// </summary>
	public class ChangeToolActivityDurationCalculator : PersistableActivityDurationCalculator {
		/// <summary>
		/// Default duration value of change tool activity. 
		/// Can be used when no duration values are existent for a certain type of activity.
		/// </summary>
		private const int DefaultDuration = 1;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChangeToolActivityDurationCalculator"/> class with activity name argument. 
		/// Sets the default duration to one second because most of the timespan of activity is needed for
		/// the movement of the tool towards its base position.
		/// </summary>
		public ChangeToolActivityDurationCalculator() : base("ChangeTool") {
			// Used until a loaded or measured duration replaces it.
			Duration = DefaultDuration;
		}

		/// <summary>
		/// Takes a measurement for duration of this activity and updates the duration's total value.
		/// Overrides base method and sets measurement value to a constant duration value of change tool calculator.
		/// </summary>
		/// <param name="measurement">The time measurement for this calculator. Can be an actual measured value or
		/// an arbitrary value like -1.0</param>
		protected override void UpdateDurationMeasurement(double measurement) {
			// Every measurement is replaced by the one-second default, so the learned value stays
			// constant whatever is measured.
			base.UpdateDurationMeasurement(DefaultDuration);
		}
	}
}
