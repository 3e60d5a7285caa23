using System;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation.DurationCalculators {
	/// <summary>
	/// Base class for activity duration calculators. Provides an abstract method to calculate duration for related activity
	/// and protected methods to work with a parameter accessor.
	/// </summary>
	public abstract class ActivityDurationCalculator : IActivityDurationCalculator {
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected ActivityDurationCalculator() {}

		/// <summary>
		/// Takes an argument for the activity name.
		/// </summary>
		/// <param name="activityName">Name of the activity.</param>
		protected ActivityDurationCalculator(string activityName) {
			// The name is the registry key, so it must be unique among registered calculators.
			ActivityName = activityName;
		}

		/// <summary>
		/// Calculates duration for the related activity.
		/// </summary>
		/// <param name="activityData">Dynamic delegation object storing and providing information about activity parameters.</param>
		/// <param name="currentTime">The current time of the entire experiment.</param>
		/// <returns>Duration of execution related to the activity parameters in seconds. Returns zero when there are missing values.</returns>
        public abstract int CalculateDuration(IActivityData activityData, int currentTime);

        /// <summary>
        /// Gets the name of the activity.
        /// </summary>
        public string ActivityName { get; protected set; }

        /// <summary>
        /// Converts a duration value in seconds to an integer valued representation.
        /// It provides a unification for all duration calculators.
        /// </summary>
        /// <param name="parameter">Accessor to a parameter value.</param>
        /// <returns>Duration in an integer valued representation.</returns>
        protected static int ConvertToSeconds(ParameterAccessor<double> parameter) {
            // A missing or null parameter gives zero rather than throwing.
            if (!ParameterUtils.AllParametersHaveValues(parameter)) {
                return 0;
            }

            // Uses the SI value, so a parameter given in minutes is read as seconds.
            return ConvertToSeconds(parameter.QuantityValue.ValueSI);
        }

        /// <summary>
        /// Converts a duration value in seconds to an integer valued representation.
		/// It provides a unification for all duration calculators.
        /// </summary>
        /// <param name="timeInSeconds">A duration value in seconds.</param>
        /// <returns>Duration in an integer valued representation.</returns>
        protected static int ConvertToSeconds(double timeInSeconds) {
            // Rounds up, so any fraction of a second counts as a full second: 2.1 gives 3, and 0.0
            // gives 0.
            return Convert.ToInt32(Math.Ceiling(timeInSeconds));
        }
	}
}
