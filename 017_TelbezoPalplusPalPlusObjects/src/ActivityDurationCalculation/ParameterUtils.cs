using System.Linq;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation {
	/// <summary>
	/// Serves ParameterAccessor related utility functions.
	/// </summary>
	internal static class ParameterUtils {
		/// <summary>
		/// Determines whether all specified parameters have an assigned value.
		/// </summary>
		/// <param name="parameterAccessors">The parameter accessors to check. It is also allowed to pass null values.</param>
		/// <returns>
		/// True if all parameters have an assigned value, otherwise false. Null values will be also be evaluated as false.
		/// </returns>
		public static bool AllParametersHaveValues(params IParameterAccessor[] parameterAccessors) {
			// Null accessors count as missing, so callers can pass optional parameters directly.
			// The array itself must not be null; an empty array yields true.
			return parameterAccessors.All(p => p != null ? p.HasValue : false);
		}
	}
}
