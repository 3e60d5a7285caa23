/*
 * Edits a unitless double parameter as a free value and checks it against the description's
 * inclusive bounds. CheckInputValue parses the text in the current culture and records a message
 * that GetError returns. GetValue converts and checks the same value again, and throws instead of
 * reporting.
 */
namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
	using System.Globalization;

	using Telbezo.Palplus.Base.ParameterFramework;

	/// <summary>
	/// Parameter for double based parameters without a unit.
	/// </summary>
	public class DoubleSyringeParameterViewModel : ToolParameterViewModelBase
	{
        private string errorMessage = string.Empty;

		public DoubleSyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
		}

		public override void SetInitialValue(object value)
		{
			// The value is kept as given. Conversion and range checks wait for GetValue or
			// CheckInputValue.
			this.ParameterValue = value;
		}

		/// <summary>
		/// Returns the current value; the bounds of the description are inclusive.
		/// </summary>
		public override object GetValue()
		{
			double value;
			try
			{
				// The current culture decides the separator: "1,5" reads as 1.5 where the comma is
				// the decimal separator.
				value = Convert.ToDouble(this.ParameterValue, CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
				// Any conversion failure, overflow included, is reported as InvalidCastException
				// naming the parameter.
				throw new InvalidCastException("Value of parameter " + this.ParameterDescription.Name + " is not a double.");
			}

			if (this.ParameterDescription.HasBounds)
			{
				double minValue = Convert.ToDouble(this.ParameterDescription.MinValue);
				double maxValue = Convert.ToDouble(this.ParameterDescription.MaxValue);
				// With bounds 0 and 10, both 0 and 10 pass and 10.01 throws.
				if ((minValue > value) || (value > maxValue))
				{
					throw new ArgumentOutOfRangeException("Value " + value + " of parameter " + this.ParameterDescription.Name + " is out of range.");
				}
			}

			return value;
		}

        public override string GetError()
        {
            return errorMessage;
        }

        public override bool CheckInputValue()
        {
            if (ParameterValue == null)
            {
                // Null is rejected without touching errorMessage, so GetError keeps its previous
                // text.
                return false;
            }

            double value;
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // white space, but no group separators. So "1e3" passes, while "1,000" fails where the
            // comma groups thousands.
            if (!double.TryParse(ParameterValue.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                errorMessage = "Value of parameter " + ParameterDescription.Name + " is not a double.";
                return false;
            }

            if (ParameterDescription.HasBounds)
            {
                double low = Convert.ToDouble(ParameterDescription.MinValue);
                double high = Convert.ToDouble(ParameterDescription.MaxValue);
                if (value < low || value > high)
                {
                    errorMessage = "Value is out of range. Min = " + low + ", Max = " + high;
                    return false;
                }
            }

            // A passing value clears the message left by an earlier failure.
            errorMessage = string.Empty;
            return true;
        }
	}
}
