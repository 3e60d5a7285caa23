/*
 * Tells whether three bound numbers leave room on the right: true when the first two summed stay
 * below the third after rounding to two decimals, false otherwise.
 */
namespace Telbezo.Palplus.Integration.Controls.Base.Converters
{
	using System;
	using System.Windows;
	using System.Windows.Data;

	public class ScrollbarOnFarRightConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (values == null)
			{
				return false;
			}
			// Needs at least three values, and a null in any of the first three yields false.
			if (values[0] == null || values[1] == null || values[2] == null)
			{
				return false;
			}
			if (values[0].Equals(Double.NaN) || values[1].Equals(Double.NaN) || values[2].Equals(Double.NaN))
			{
				return false;
			}

			double dbl1 = 0;
			double dbl2 = 0;
			double dbl3 = 0;
			Double.TryParse(values[0].ToString(), out dbl1);
			Double.TryParse(values[1].ToString(), out dbl2);
			Double.TryParse(values[2].ToString(), out dbl3);

			// Example: 10.004 + 90 rounds to 100.00, which is not below 100.00, so false.
			return Math.Round(dbl1 + dbl2, 2) < Math.Round(dbl3, 2);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}

	}
}
