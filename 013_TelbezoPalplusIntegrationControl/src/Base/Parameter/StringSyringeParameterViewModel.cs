namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;

	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;

	/// <summary>
	/// Parameter for string based parameters.
	/// </summary>
	public class StringSyringeParameterViewModel : ToolParameterViewModelBase
	{
        private string errorMessage = string.Empty;

		/// <summary>
		/// Plain text field; the value is stored in the base class property.
		/// </summary>
		public StringSyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
		}

		public override void SetInitialValue(object value)
		{
			// A non-string value throws InvalidCastException here; null is accepted.
			this.ParameterValue = (string)value;
		}

		/// <summary>
		/// Returns the current value.
		/// </summary>
		/// <returns>
		/// The current value.
		/// </returns>
		public override object GetValue()
		{
			try
			{
				// A null value returns null, and the catch message mentions an integer even though
				// this is a text field.
				return (string)this.ParameterValue;
			}
			catch (Exception)
			{
				throw new InvalidCastException("Value of parameter " + this.ParameterDescription.Name + " is not an integer.");
			}
		}


        public override string GetError()
        {
            return errorMessage;
        }


        /// <summary>
        /// since text field don't have limits and/or wrong input no error meassage will be returned
        /// </summary>
        public override bool CheckInputValue()
        {
            // Text input is always accepted, so errorMessage stays empty.
            return true;
        }
	}
}
