/*
 * Edits a parameter that carries a unit. The value is kept as text rounded to two decimals in the
 * description's display unit, and it is checked and returned as a Quantity built with the stored
 * Unit. CheckInputValue and GetValue both convert the text, build the Quantity and compare its SI
 * value against the description's bounds. CheckInputValue records a message for GetError instead
 * of throwing.
 */
namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
    using System.Text.RegularExpressions;

	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.Base.Units;

	/// <summary>
	/// Parameter for quantity based parameters.
	/// </summary>
	public class QuantitySyringeParameterViewModel : ToolParameterViewModelBase
	{
		private Unit unit;
		private string paramValue;
        private string errorMessage = string.Empty;

		public QuantitySyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
			this.Unit = parameterDescription.Unit;
		}

		public override string DisplayUnit
		{
			get
			{
				return this.ParameterDescription.Unit.UnitSymbol;
			}
		}

		public override void SetInitialValue(object value)
		{
			// ValueUnit is the quantity expressed in its own unit; it is rounded to two decimals
			// here and again in the setter.
			double val = Math.Round(((Quantity) value).ValueUnit, 2);

			this.ParameterValue = val;
		}

		public string ValueUnit
		{
			// Example: a stored "2.5" renders as "2.5" followed by a space and the unit symbol.
			get { return string.Format("{0} {1}", this.ParameterValue, this.DisplayUnit); }
		}

		public Unit Unit
		{
			get { return this.unit; }
			private set { this.unit = value;}
		}

		/// <summary>
		/// Gets or sets the parameter value
		/// </summary>
		public override object ParameterValue
		{
			get { return this.paramValue;}

			set
			{
				if (value != null)
				{
					// Any input is rounded and kept as a string, so 3.14159 becomes "3.14". Text
					// input is parsed with the current culture, so a non-numeric string throws
					// here.
					this.paramValue = Math.Round(Convert.ToDouble(value), 2).ToString(); 
				}
				else
				{
					this.paramValue = null;
				}

				OnPropertyChanged("ParameterValue");
			}
		}

        /// <summary>
        /// Returns the current value.
        /// </summary>
        /// <returns>
        /// The current value.
        /// </returns>
        public override object GetValue()
        {
            double val;
            Quantity quantity;
            try
            {
                val = Convert.ToDouble(this.ParameterValue.ToString());
                quantity = new Quantity(val, unit);
            }
            catch (Exception)
            {
                throw new InvalidCastException("Value of parameter " + this.ParameterDescription.Name + " is not a double.");
            }

            // Bounds are compared against ValueSI, so MinValue and MaxValue are in SI units, not
            // the display unit. A range failure is thrown as ArgumentOutOfRangeException, outside
            // the conversion catch.
            if (this.ParameterDescription.HasBounds)
            {
                double minValue = (double)this.ParameterDescription.MinValue;
                double maxValue = (double)this.ParameterDescription.MaxValue;

                if ((minValue <= quantity.ValueSI) && (quantity.ValueSI <= maxValue))
                {
                    // in range
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Value " + val + " of parameter " + this.ParameterDescription.Name + " is out of range.");
                }
            }

            // This constructs the quantity from the unit field.
            return new Quantity(val, unit);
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

            // value has to be a double
            // no check for +- possible -> will be done by TELBEZO check
            string pattern = @"^[-+]?[0-9]*\.?[0-9]*.$";

            #region Check if value is double
            if (Regex.IsMatch(ParameterValue.ToString(), pattern))
            {

                // lower and upper values
                double paramValue;
                Quantity quantity;

                try
                {
                    paramValue = Convert.ToDouble(ParameterValue.ToString());
                    quantity = new Quantity(paramValue, unit);
                }
                catch (Exception)
                {
                    // Stored for GetError, which the base class indexer shows instead of its
                    // generic range message.
                    errorMessage = "Value of parameter " + ParameterDescription.Name + " is not a double.";
                    return false;
                }

                // has bounds
                if (ParameterDescription.HasBounds)
                {
                    double low = (double)ParameterDescription.MinValue;
                    double high = (double)ParameterDescription.MaxValue;

                    if (low <= quantity.ValueSI && quantity.ValueSI <= high)
                    {
                        return true;
                    }
                    else
                    {
                        // Limits are printed with the SI unit symbol because they are in SI units,
                        // even though the value was entered in the display unit.
                        errorMessage = "Value is out of range. Min = " + low + " " + quantity.Unit.SIUnitSymbol + ", Max = " + high + " " + quantity.Unit.SIUnitSymbol;
                        return false;
                    }

                }
                else
                {
                    return true;
                }

            }
            #endregion Check if value is double

            return false;   // value is no double
        }
	}
}
