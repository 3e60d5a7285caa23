namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;

	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Parameter that references a machine object: the name of the referenced object is shown,
	/// GetValue returns the reference ("None" shows a missing reference and gives null).
	/// </summary>
	public class MachineObjectParameterViewModel : ToolParameterViewModelBase
	{
		private const string NoneText = "None";

		private readonly IMachineDataService dataService;
		private MachineObjectReference reference;

		public MachineObjectParameterViewModel(IParameterDescription parameterDescription, IMachineDataService dataService) : base(parameterDescription)
		{
			this.dataService = dataService;
		}

		public override void SetInitialValue(object value)
		{
			this.reference = value as MachineObjectReference;
			this.ParameterValue = this.reference != null ? this.reference.ObjectName : (value != null ? value.ToString() : NoneText);
		}

		public override object GetValue()
		{
			return this.reference;
		}

        public override string GetError()
        {
            return string.Empty;
        }

        /// <summary>
        /// The reference is only shown, so it is always valid.
        /// </summary>
        public override bool CheckInputValue()
        {
            return true;
        }
	}
}
