namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;

	using Telbezo.Palplus.Base.ParameterFramework;

	/// <summary>
	/// Parameter for boolean parameters (a check box).
	/// </summary>
	public class BooleanSyringeParameterViewModel : ToolParameterViewModelBase
	{
		public BooleanSyringeParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
		{
			this.ParameterValue = false;
		}

		public override void SetInitialValue(object value)
		{
			this.ParameterValue = value != null && Convert.ToBoolean(value);
		}

		public override object GetValue()
		{
			return Convert.ToBoolean(this.ParameterValue);
		}

        public override string GetError()
        {
            return string.Empty;
        }

        /// <summary>
        /// A check box cannot hold a wrong value.
        /// </summary>
        public override bool CheckInputValue()
        {
            return true;
        }
	}
}
