namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Telbezo.Palplus.Base.ParameterFramework;

	/// <summary>
	/// Parameter for enumeration parameters: ParameterValue is the name of the chosen option,
	/// GetValue returns the option's value.
	/// </summary>
	public class EnumerationSyringeParameterViewModel : ToolParameterViewModelBase
	{
        private string errorMessage = string.Empty;

		public EnumerationSyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
			this.Options = parameterDescription.EnumValues != null
				? parameterDescription.EnumValues.EnumNames.ToList()
				: new List<string>();
		}

		/// <summary>
		/// Names of the options the user can choose from.
		/// </summary>
		public IEnumerable<string> Options { get; private set; }

		/// <summary>
		/// Shows the option of the value; a value that is no option is shown as it is.
		/// </summary>
		public override void SetInitialValue(object value)
		{
			var enumValues = this.ParameterDescription.EnumValues;
			int index = (enumValues != null && value != null) ? enumValues.IndexOf(value) : -1;
			this.ParameterValue = index >= 0 ? enumValues.GetEnumOptionName(index) : (value != null ? value.ToString() : null);
		}

		public override object GetValue()
		{
			if (!CheckInputValue())
			{
				throw new InvalidCastException("Value of parameter " + this.ParameterDescription.Name + " is no option of the enumeration.");
			}
			return this.ParameterDescription.EnumValues.GetValueByOptionName((string)this.ParameterValue);
		}

        public override string GetError()
        {
            return errorMessage;
        }

        public override bool CheckInputValue()
        {
            if (ParameterValue == null || !Options.Contains(ParameterValue.ToString()))
            {
                errorMessage = "Value of parameter " + ParameterDescription.Name + " is no option of the enumeration.";
                return false;
            }
            errorMessage = string.Empty;
            return true;
        }
	}
}
