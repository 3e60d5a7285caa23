namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
	using System;
	using System.ComponentModel;

	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.Integration.Controls.Base.Interface;
	using Telbezo.Palplus.Integration.Driver.Controls;

	/// <summary>
	/// Base class for all parameter fields; WPF reads validation through IDataErrorInfo on
	/// ParameterValue.
	/// </summary>
	public abstract class ToolParameterViewModelBase : ViewModelBase, IToolParameter, IDataErrorInfo
	{
		private string displayName;
		private object paramValue;

		protected ToolParameterViewModelBase(IParameterDescription parameterDescription)
		{
			if (parameterDescription == null)
			{
				throw new ArgumentNullException("parameterDescription");
			}

			this.ParameterDescription = parameterDescription;
			this.Group = ToolParameterGroupEnumeration.None;
			this.IsTemperatureParameter = false;
			this.IsReadOnly = parameterDescription.IsReadOnly;
			// Every field starts read-only on the General tab until this is changed.
			this.IsReadOnlyOnGeneral = true;
		}

        // property where validation methods gets triggered
        public event EventHandler RequestParameterValidation;

		public IParameterDescription ParameterDescription { get; private set; }

		/// <summary>
		/// A value indicating whether the parameter is visible (based on user level e.g. Expert view).
		/// </summary>
		public bool IsVisible { get; set; }

		/// <summary>
		/// A value indicating whether the parameter is visible on the general tab.
		/// </summary>
		public bool IsVisibleOnGeneral { get; set; }

		public bool IsReadOnly { get; set; }

		public bool IsReadOnlyOnGeneral { get; set; }

		public bool IsNotReadOnlyOnGeneral
		{
			get { return !this.IsReadOnlyOnGeneral; }
		}

		/// <summary>
		/// Gets or sets the display name of the parameter.
		/// </summary>
		public string DisplayName
		{
			get { return this.displayName; }
			set { this.displayName = value; }
		}

		/// <summary>
		/// Gets the description of the parameter.
		/// </summary>
		public string ToolTip { get; set; }

		/// <summary>
		/// Gets or sets the calculated group (General or Details).
		/// </summary>
		public ToolParameterGroupEnumeration Group { get; set; }

		/// <summary>
		/// Gets or sets the general index to order parameter on the general tab.
		/// </summary>
		public int GeneralIndex { get; set; }

		/// <summary>
		/// Gets or sets the details index within a group on the details tab.
		/// </summary>
		public int DetailsIndex { get; set; }

		/// <summary>
		/// Gets or sets the parameter value
		/// </summary>
		public virtual object ParameterValue
		{
			get
			{
				return this.paramValue;
			}

			set
			{
				this.paramValue = value;
				OnPropertyChanged("ParameterValue");
			}
		}


		/// <summary>
		/// Sets the initial value for the ParameterValue
		/// </summary>
		public abstract void SetInitialValue(object value);

        public abstract bool CheckInputValue();

        public abstract string GetError();

		/// <summary>
		/// A value indicating whether the parameter is a temperature parameter.
		/// </summary>
		public bool IsTemperatureParameter { get; set; }


		/// <summary>
		/// Gets unit
		/// </summary>
		public virtual string DisplayUnit
		{
			get { return string.Empty; }
		}

		/// <summary>Contains the error message for the UI</summary>
		public string Error
		{
			get;
			private set;
		}

		public virtual object GetValue()
		{
			return this.ParameterValue;
		}

		/// <summary>Gets the error message for the property with the given name.</summary>
		public string this[string columnName]
		{
			get
			{
				// Only ParameterValue is validated; for other columns the last Error is returned
				// unchanged.
				if (columnName == "ParameterValue")
				{
                    if (CheckInputValue())
					{
						Error = string.Empty;
					}
					else
					{
						// When a check fails without setting a message, the generic "Value Out of
						// Range" text is used.
						Error = String.IsNullOrEmpty(GetError()) ? "Value Out of Range" : GetError();
					}
				}

                // Update if parameter is valid
                if (RequestParameterValidation != null) { RequestParameterValidation(this, EventArgs.Empty); }
				// Listeners are raised synchronously on the calling thread, before the error is
				// returned.
				return Error;
			}
		}
	}
}
