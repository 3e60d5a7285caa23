using System;
using System.ComponentModel;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Integration.Controls.Base;
using Telbezo.Palplus.Integration.Driver.Controls;

namespace Telbezo.Palplus.Integration.Controls.Base.Parameter
{
    /// <summary>
    /// Base for all smart syringe editors; WPF calls the IDataErrorInfo indexer on binding, which
    /// routes to the subclass CheckInputValue and GetError.
    /// </summary>
    public abstract class SmartSyringeParameterViewModelBase : ViewModelBase, ISmartSyringeParameter, IDataErrorInfo
    {
        private string displayName;
        private object paramValue;
        public abstract void SetInitialValue(object value);
        public abstract bool CheckInputValue();
        public abstract string GetError();

        #region Construction

        /// <summary>
        /// Default ctor
        /// </summary>
        /// <param name="parameterDescription">IParameterDescription object</param>
        protected SmartSyringeParameterViewModelBase(IParameterDescription parameterDescription)
        {
            if (parameterDescription == null)
                throw new ArgumentNullException("parameterDescription");

            ParameterDescription = parameterDescription;
            // Starts ungrouped and editable on General only if a caller clears
            // IsReadOnlyOnGeneral; the factory sets the real group afterwards.
            Group = SmartSyringeGroupEnumeration.None;
            IsTemperatureParameter = false;
            // Initial read-only state comes from the description, but the setter lets it be
            // changed later.
            IsReadOnly = parameterDescription.IsReadOnly;
            IsReadOnlyOnGeneral = true;
        }
        #endregion
        #region Properties
        /// <summary>
        /// ParameterDescription
        /// </summary>
        public IParameterDescription ParameterDescription { get; private set; }

        /// <summary>
        /// Is Parameter is visible
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Is Parameter visible on General Group
        /// </summary>
        public bool IsVisibleOnGeneral { get; set; }

        /// <summary>
        /// returns if the parameter is read only or not
        /// </summary>
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// returns if the parameter is read only or not on General Group
        /// </summary>
        public bool IsReadOnlyOnGeneral { get; set; }

        /// <summary>
        /// Inverse for XAML bindings that need enabled rather than read-only; it raises no change
        /// notification of its own.
        /// </summary>
        public bool IsNotReadOnlyOnGeneral
        {
            get { return !IsReadOnlyOnGeneral; }
        }
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// ToolTip
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// Group
        /// </summary>
        public SmartSyringeGroupEnumeration Group { get; set; }

        /// <summary>
        /// General Index
        /// </summary>
        public int GeneralIndex { get; set; }

        /// <summary>
        /// Details Index
        /// </summary>
        public int DetailsIndex { get; set; }

        /// <summary>
        /// Parameter value
        /// </summary>
        public virtual object ParameterValue
        {
            get
            {
                return paramValue;                
            }
            set
            {
                // The value is stored and notified without checks; validation happens only when
                // the binding queries the indexer.
                paramValue = value;
                OnPropertyChanged("ParameterValue");                
            }
        }

        public bool IsTemperatureParameter
        {
            get;
            set;
        }

        /// <summary>
        /// Display Unit
        /// </summary>
        public virtual string DisplayUnit
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Return actual parameter value
        /// </summary>
        /// <returns>value</returns>
        public virtual object GetValue()
        {
            return ParameterValue;
        }

        /// <summary>
        /// Event is raised when ParameterValue requires validation
        /// </summary>
        public event EventHandler RequestParameterValidation;

        /// <summary>
        /// Error holds the last result for ParameterValue and keeps that value when other column
        /// names are queried.
        /// </summary>
        public string Error { get; private set; }

        public string this[string columnName]
        {
            get
            {
                if (columnName == "ParameterValue")
                {
                    if (CheckInputValue())
                        Error = string.Empty;
                    else
                        Error = string.IsNullOrEmpty(GetError()) ? "Value Out of Range" : GetError();
                }

                // Validation requests fire on every indexer query, for any column, and are
                // raised synchronously on the calling thread.
                if (RequestParameterValidation != null)
                {
                    RequestParameterValidation(this, EventArgs.Empty);
                }

                return Error;
            }
        }

        #endregion
    }
}
