/*
 * Wraps an integer parameter for editing. The value is stored as given. CheckInputValue tests its
 * text for an optional minus sign followed by digits, then calls GetValue, which converts the
 * value to an int and checks it against the description's bounds. GetError always returns the
 * empty message, since nothing here sets it.
 */
namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
    using System.Text.RegularExpressions;

	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;

	/// <summary>
	/// Parameter base for Integer based parameters.
	/// </summary>
	public class IntegerSyringeParameterViewModel : ToolParameterViewModelBase
	{
		private object paramValue;
        private string errorMessage = string.Empty;

		public IntegerSyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
		}

		/// <summary>
		/// Returns the current value.
		/// </summary>
		/// <returns>
		/// The current value.
		/// </returns>
		public override object GetValue()
		{
        	int value;
			try
			{
				// Convert.ToInt32 throws for text that does not fit an int, such as "99999999999",
				// even though the regex accepts it.
				value = Convert.ToInt32(this.ParameterValue);

				if (this.ParameterDescription.HasBounds)
				{
					// Bounds are cast straight to int, so MinValue and MaxValue must be boxed
					// ints; any other boxed type throws here and is reported as a cast failure.
					int minValue = (int)this.ParameterDescription.MinValue;
					int maxValue = (int)this.ParameterDescription.MaxValue;

					if ((minValue > value) || (value > maxValue))
					{
						throw new ArgumentOutOfRangeException("Value " + value + " of parameter " + this.ParameterDescription.Name + " is out of range.");
					}
				}
			}
			catch (Exception)
			{
				// Every failure in the try, including the range check, surfaces as
				// InvalidCastException, which is what lets CheckInputValue catch both cases with
				// one handler.
				throw new InvalidCastException("Value of parameter " + this.ParameterDescription.Name + " is not an integer.");
			}

			return value;
		}

		public override void SetInitialValue(object value)
		{
			this.ParameterValue = value;
		}

		public override object ParameterValue
		{
			get { return this.paramValue; }
			set {
				this.paramValue = value;
				OnPropertyChanged("ParameterValue");
			}
		}

        public override string GetError()
        {
            return errorMessage; 
        }

        public override bool CheckInputValue()
        {
            if (ParameterValue == null)
            {
                return false;
            }

            // value has to be a integer
            string pattern = @"^-?\d+$";

            #region Check if value is integer
            if (Regex.IsMatch(ParameterValue.ToString(), pattern))
            {
                try
                {
                    this.GetValue(); // value must fit an int and lie within the bounds
                }
                catch (InvalidCastException)
                {
                    return false;
                }

                return true; // value is integer
            }
            #endregion Check if value is integer

            return false;   // value is no integer
        }
    }
}
