using System;
using System.Globalization;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Provides extensions methods
	/// </summary>
	public static class ExtensionMethodsAndUtilities
	{
		/// <summary>
		/// Determines if the syringe body type are fix needles
		/// </summary>
		/// <param name="type">
		/// The syringe body type
		/// </param>
		/// <returns>
		/// True if the syringe body type are fix needles, otherwise false.
		/// </returns>
		public static bool IsFixNeedle(this SyringeBodyType type)
		{
			// Only these four body types count as fixed needles; any new fixed-needle type must be
			// added here.
			return type.Equals(SyringeBodyType.LiqFixNdl)
				|| type.Equals(SyringeBodyType.HsFixNdl)
				|| type.Equals(SyringeBodyType.SidePortFixNdl)
				|| type.Equals(SyringeBodyType.GstLiqFixNdl);
		}

		/// <summary>
		/// Determines the symbol of the point style
		/// </summary>
		/// <param name="pointStyle">
		/// Point style to be analyzed
		/// </param>
		/// <returns>
		/// The symbol of the point style.
		/// </returns>
		public static string GetSymbol(this PointStyle pointStyle)
		{
			switch (pointStyle)
			{
				case PointStyle.Conical: 
					return "CO";
				case PointStyle.Flat: 
					return "FL";
				case PointStyle.SidePort: 
					return "SP";
				case PointStyle.StepNeedle: 
					return "ST";
			}

			// Unlisted styles return an empty string, not null.
			return string.Empty;
		}

		/// <summary>
		/// Converts to double a string
		/// </summary>
		/// <param name="doubleAsString">The double value as a string</param>
		/// <param name="result">The result to be retrieved</param>
		/// <returns>True if the string could be converted to double, otherwise false</returns>
		public static bool TryParse(string doubleAsString, out double result)
		{
			try
			{
				// The invariant culture means "1.5" parses on every locale. A null string throws
				// ArgumentNullException, which is not caught here.
				result = double.Parse(doubleAsString, CultureInfo.InvariantCulture);
				return true;
			}
			catch (FormatException)
			{
				// On failure the result is NaN rather than 0, so a failed parse is not mistaken
				// for a real value.
				result = double.NaN;
				return false;
			}
			catch (OverflowException)
			{
				result = double.NaN;
				return false;
			}
		}

		/// <summary>
		/// Converts to Integer a string
		/// </summary>
		/// <param name="intAsString">The int value as a string</param>
		/// <param name="result">The result to be retrieved</param>
		/// <returns>True if the string could be converted to Integer, otherwise false</returns>
		public static bool TryParse(string intAsString, out int result)
		{
			try
			{
				result = int.Parse(intAsString, CultureInfo.InvariantCulture);
				return true;
			}
			catch (FormatException)
			{
				// On failure the result is int.MinValue. A null string still throws.
				result = int.MinValue;
				return false;
			}
			catch (OverflowException)
			{
				result = int.MinValue;
				return false;
			}
		}

		/// <summary>
		/// Converts to Version a string
		/// </summary>
		/// <param name="versionAsString">The version value as a string</param>
		/// <param name="result">The result to be retrieved</param>
		/// <returns>True if the string could be converted to Version, otherwise false</returns>
		public static bool TryParse(string versionAsString, out Version result)
		{
			// This returns false on null or bad input; it does not throw.
			return Version.TryParse(versionAsString, out result);
		}
	}
}
