using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
    /// <summary>
    /// An activity duration calculator for the EmptySyringe activity. It calculates the time required 
	/// for the CoreDevices to wait after the syringe plunger was moved to allow for any residual liquid to drip out. 
    /// This duration calculator differs from the other persistable duration calculators
    /// in the sense that it has a default value when no calculated values are loaded.
    /// </summary>
    public class EmptySyringeActivtyDurationCalulator : PersistableActivityDurationCalculator {
		/// <summary>
		/// Initializes a new instance of the <see cref="EmptySyringeActivtyDurationCalulator"/> class with activity name argument. 
		/// Sets the default duration to three seconds because this is the default value of the corresponding activity.
		/// </summary>
		public EmptySyringeActivtyDurationCalulator() : base("EmptySyringe") {
			// Starting value until a loaded duration replaces it; unlike ChangeTool, measurements
			// are not overridden.
			Duration = 3.0D;
		}
    }
}
