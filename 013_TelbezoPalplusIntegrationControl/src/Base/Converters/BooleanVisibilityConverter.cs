namespace Telbezo.Palplus.Integration.Controls.Base.Converters
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;

    /// <summary>
    /// A converter that takes in a boolean and converts it to a <see cref="Visibility"/> value.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanVisibilityConverter : IValueConverter
    {
        private Visibility targetVisibility;

        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanVisibilityConverter"/> class.
        /// </summary>
        public BooleanVisibilityConverter()
        {
            this.Inverted = false;
            this.TargetVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this converter should have its boolean values inverted when converted.
        /// </summary>
        public bool Inverted
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the target visibility to use when the convert target is false or inverted is true
        /// </summary>
        public Visibility TargetVisibility
        {
            get { return this.targetVisibility; }

            set
            {
                this.targetVisibility = value;

                // Visible is replaced by Collapsed, because a hidden state of Visible would make
                // the converter return Visible in every case.
                if (value == Visibility.Visible)
                {
                    this.targetVisibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Converts a boolean value to a <see cref="Visibility"/> enumeration value.
        /// </summary>
        /// <returns>
        /// If <paramref name="value"/> is a <see cref="bool"/> value of false, then the target visibility.
        /// If <paramref name="value"/> is a <see cref="bool"/> value of true, then <see cref="Visibility.Visible"/>.
        /// </returns>
        /// <param name="value">The <see cref="bool"/> value to convert to a <see cref="Visibility"/> value.</param>
        /// <param name="targetType">The type of the property on the target. Unused.</param>
        /// <param name="parameter">An optional parameter to pass to the interpreter.</param>
        /// <param name="culture">The culture of the conversion. Unused.</param>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a bool; null or another type throws here.
            bool visible = (bool)value;

            if (this.Inverted)
            {
                // When inverted, true gives the hidden state and false gives Visible.
                return visible ? this.TargetVisibility : Visibility.Visible;
            }

            return visible ? Visibility.Visible : this.TargetVisibility;
        }

        /// <summary>
        /// The <see cref="ConvertBack"/> method is not implemented.
        /// </summary>
        /// <returns>Always returns null.</returns>
        /// <param name="value">Unused.</param>
        /// <param name="targetType">Unused.</param>
        /// <param name="parameter">Unused.</param>
        /// <param name="culture">Unused.</param>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
