namespace Telbezo.Palplus.Integration.Controls.Wpf
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;

    /// <summary>
    /// Represents a converter which calculates the Margin from the SlotOffsetX and SlotOffsetY of a TrayType.
    /// </summary>
    public class SlotOffsetToPaddingConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts TrayType.SlotOffsetX and TrayType.SlotOffsetY to a valid Margin. ATTENTION: The given values are in AU! 
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param><param name="targetType">The type of the binding target property.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a tray type, including null, yields a zero margin instead of
            // an exception.
            if (!(value is TrayType))
            {
                return new Thickness(0);
            }

            var trayType = (TrayType)value;
            // Half of the offset goes on each side, so the two opposite margins together equal the
            // full scaled offset. Example: SlotOffsetX 0.002 gives 3779.527559055118 * 0.001 ≈
            // 3.78 on the left and on the right.
            double marginX = 3779.527559055118 * (trayType.SlotOffsetX / 2.0);
            double marginY = 3779.527559055118 * (trayType.SlotOffsetY / 2.0);

            // The X offset sets the left and right margins, and the Y offset sets the top and
            // bottom margins.
            return new Thickness(marginX, marginY, marginX, marginY);
        }

        /// <summary>
        /// Converts a Margin back to TrayType.SlotOffsetX and TrayType.SlotOffsetY. ATTENTION: Currently NOT implemented!
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param><param name="targetType">The type to convert to.</param><param name="parameter">The converter parameter to use.</param><param name="culture">The culture to use in the converter.</param><exception cref="NotImplementedException">Because not implemented by developer.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
