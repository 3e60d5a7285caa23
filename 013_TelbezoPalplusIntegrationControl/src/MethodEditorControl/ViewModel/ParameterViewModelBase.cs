//-----------------------------------------------------------------------
// <summary>Abstract class for Numeric, String and Enum ParameterViewModels.</summary>
//-----------------------------------------------------------------------
namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Input;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.Resources;
    using NLog;
    using Telbezo.Palplus.Integration.Driver.Controls;

    /// <summary>
    /// Abstract class for Numeric, String and Enum ParameterViewModels.
    /// </summary>
    public abstract class ParameterViewModelBase : ViewModelBase, IDataErrorInfo, IParameterViewModel
    {
        /// <summary>
        /// Kept protected so derived view models can read the enum options, unit and default for
        /// the same parameter the base class validates against.
        /// </summary>
        protected IParameterDescription parameterDescription;
        
        /// <summary>
        /// The logger.
        /// </summary>
        #pragma warning disable 414
        private static readonly Logger logger = LogManager.GetLogger(typeof(ParameterViewModelBase).FullName);
        #pragma warning restore 414

        /// <summary>
        /// The current error string if any error is detected. 
        /// </summary>
        private Dictionary<string, string> _errors = new Dictionary<string, string>();

        private string displayName = string.Empty;

        /// <summary>
        /// Built once in the constructor and returned by SetValueCommand, so bindings always see
        /// the same command instance.
        /// </summary>
        private readonly DelegateCommand<object> setValueCommand;

        protected object initialValue;

        protected object initialRightValue;

        private bool readOnly;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterViewModelBase" /> class
        /// </summary>
        /// <param name="parameterDescription">The parameter description.</param>
        internal ParameterViewModelBase(IParameterDescription parameterDescription)
        {
            //// Check for a null argument
            if (parameterDescription == null)
            {
                throw new ArgumentNullException("parameterDescription");
            }

            this.parameterDescription = parameterDescription;

            // The lambdas route to the virtual OnSetValue and CanSetValue, so overrides in derived
            // classes decide what the command does.
            this.setValueCommand = new DelegateCommand<object>((args, @object) => OnSetValue(args, @object), @object => CanSetValue(@object));

            // Initialize the DisplayName of the ParameterViewModel
            // from the ParameterDescription
            this.DisplayName = this.parameterDescription.DisplayName;
        }

        /// <summary>
        /// Occurs when the value is changed.
        /// </summary>
        public event EventHandler<ParameterValueChangedEventArgs> ParameterValueChanged;

        /// <summary>
        /// Occurs when the validation changed.
        /// </summary>
        public event EventHandler RequestParameterValidation;

        /// <summary>
        /// Gets the paramter description.
        /// </summary>
        /// <value>The paramter description.</value>
        public IParameterDescription ParameterDescription
        {
            get { return this.parameterDescription; }
        }

        public abstract string DefaultValue { get; }

        public abstract object Value { get; set; }

        public abstract object RightValue { get; set; }

        public abstract bool IsDirty { get; }

        public abstract void SetInitialValue(object value);

        public abstract void SetInitialRightValue(object value);

        public abstract object GetValue();

        public abstract object GetRightValue();

        public abstract void SetToDefault();

        /// <summary>
        /// return the command to set the value
        /// </summary>
        /// <param name="setValue">The value to set</param>
        /// <returns>True if the value can be set otherwise false.</returns>
        protected virtual bool CanSetValue(object setValue)
        {
            // A null argument disables the command, so OnSetValue never receives null through it.
            if (setValue == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The on set value function.
        /// </summary>
        /// <param name="arg1">Unused.</param>
        /// <param name="setValue">The set value object.</param>
        protected virtual void OnSetValue(DelegateCommand<object> arg1, object setValue)
        {
            // Goes through the Value setter so the derived class raises ParameterValueChanged and
            // PropertyChanged.
            Value = setValue;
        }

        public ICommand SetValueCommand
        {
            get
            {
                return this.setValueCommand;
            }
        }

        /// <summary>
        /// Gets the minimum value in string format.
        /// </summary>
        /// <value>The min value.</value>
        public virtual string MinValue
        {
            get
            {
                if (parameterDescription.HasBounds)
                {
                    if (ParameterDescription.HasUnit)
                    {
                        return Convert.ToString(Unit.ConvertFromSI(Convert.ToDouble(parameterDescription.MinValue)));
                    }
                    // Without a unit the bound is shown as stored, with no conversion.
                    return Convert.ToString((parameterDescription.MinValue));
                }
                // An empty string when there are no bounds; IsBoundsHidden hides the range tooltip
                // in that case.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the maximum value in string format.
        /// </summary>
        /// <value>The max value.</value>
        public virtual string MaxValue
        {
            get
            {
                if (parameterDescription.HasBounds)
                {
                    if (ParameterDescription.HasUnit)
                    {
                        // Converted the same way as MinValue so both ends of the range are shown
                        // in one unit.
                        return Convert.ToString(Unit.ConvertFromSI(Convert.ToDouble(parameterDescription.MaxValue)));
                    }
                    return Convert.ToString((parameterDescription.MaxValue));
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            get
            {
                return this.displayName;
            }

            set
            {
                this.displayName = value;
                this.OnPropertyChanged("DisplayName");
            }
        }

        /// <summary>
        /// Gets parameter name - as Group name
        /// </summary>
        public string Name
        {
            get
            {
                // Returns the group label, not the parameter's DisplayName; it needs
                // MethodGroupItem to be set.
                return GroupLabel;
            }
        }

        
        /// <summary>
        /// Gets or sets the MethodGroupParam in the ViewModel
        /// </summary>
        public MethodGroupItemViewModel MethodGroupItem { get; set; }

        /// <summary>
        /// Gets Group Name that appears in UI as Parameter Header.
        /// </summary>
        public string GroupLabel
        {
            get
            {
                // Throws NullReferenceException until MethodGroupItem and its Parent are assigned.
                return MethodGroupItem.Parent.GroupName;
            }
        }

        /// <summary>
        /// Gets Group Index.
        /// </summary>
        public int GroupIndex
        {
            get
            {
                return MethodGroupItem.Parent.GroupIndex;
            }
        }

        /// <summary>
        /// Gets Group Index.
        /// </summary>
        public int ParameterGroupIndex
        {
            get
            {
                return MethodGroupItem.ItemIndex;
            }
        }

        /// <summary>
        /// Gets Unit.
        /// </summary>
        public Unit Unit
        {
            get
            {
                return ParameterDescription.Unit;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this parameter has unit.
        /// </summary>
        public virtual bool HasUnit
        {
            get
            {
                return this.parameterDescription.HasUnit;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this IsToolTipHidden.
        /// </summary>
        /// <value>Hides the tooltip when IsDefaultHidden and IsBoundsHidden are true.</value>
        public bool IsToolTipHidden
        {
            get
            {
                // The tooltip is hidden only when all three parts (text, default and range) are
                // empty.
                return IsParameterToolTipHidden && IsDefaultHidden && IsBoundsHidden;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this parameter ToolTip is empty.
        /// </summary>
        /// <value>return true when ParameterToolTip is Empty otherwise false.</value>
        public bool IsParameterToolTipHidden
        {
            get
            {
                return string.IsNullOrEmpty(ParameterToolTip);
            }
        }

        /// <summary>
        /// Gets or sets the ParameterToolTip.
        /// </summary>
        public string ParameterToolTip { get; set; }

        /// <summary>
        /// Gets a value indicating whether the Default value should be hidden
        /// </summary>
        public bool IsDefaultHidden
        {
            get
            {
                return !this.parameterDescription.HasDefault;
            }
        }

        /// <summary>
        /// Gets a string formatted with the Default value
        /// </summary>
        public string ParameterDefaultValue
        {
            get
            {
                // Reads DefaultValue from the derived class, which may be empty when the parameter
                // has no default.
                return string.Format(ControlsResources.MethodEditor_ToolTip_DefaultValue, this.DefaultValue, Unit);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Bounds value should be hidden
        /// </summary>
        public bool IsBoundsHidden
        {
            get
            {
                return !this.parameterDescription.HasBounds;
            }
        }

        /// <summary>
        /// Gets a string formatted with the Minimum and Maximum values
        /// </summary>
        public string ParameterRange
        {
            get
            {
                StringBuilder parameterBounds = new StringBuilder();
                // MinValue and MaxValue are empty without bounds, so the range text only makes
                // sense when IsBoundsHidden is false.
                parameterBounds.AppendFormat(ControlsResources.MethodEditor_ToolTip_MinValue, this.MinValue, Unit);
                parameterBounds.AppendLine();
                parameterBounds.AppendFormat(ControlsResources.MethodEditor_ToolTip_MaxValue, this.MaxValue, Unit);
                return parameterBounds.ToString();
            }
        }

        /// <summary>
        /// Gets value indicating if control should be Read only.
        /// </summary>
        public bool IsReadOnly
        {
            // Comes from the owning group item and throws if MethodGroupItem is null.
            get { return this.MethodGroupItem.IsReadOnly; }
        }

        /// <summary>
        /// Gets or sets a value indicating if control is Read only.
        /// </summary>
        /// <value>true if parameter is ReadOnly; otherwise, false.</value>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }

            set
            {
                this.readOnly = value;
                // Only IsEnabled is notified because the UI binds to it; IsEnabled combines this
                // flag with the group's IsReadOnly.
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Gets a value indicating if control is IsEnabled to editor.
        /// </summary>
        public bool IsEnabled
        {
            // Editing needs both the group and this parameter to be writable.
            get { return !this.IsReadOnly && !this.ReadOnly; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is using right value.
        /// </summary>
        /// <value><c>true</c> if is using right value; otherwise, <c>false</c>.</value>
        public bool IsUsingRightValue { get; set; }
        
        /// <summary>
        /// The method body to analyse the value and set the error.
        /// </summary>
        public void CheckValueAndSetError()
        {
            // Error is cleared first and set again only when a check fails.
            this.Error = string.Empty;
            if (Value == null && parameterDescription.IsMandatory)
            {
                Error = "Missing Value";
            }
            else if (!CheckInputValue())
            {
                Error = "Value Out of Range";
            }

            // When a right value is in use its error, if any, replaces the left one.
            if (IsUsingRightValue)
            {
                if (RightValue == null && parameterDescription.IsMandatory)
                {
                    Error = "Missing Value";
                    return;
                }

                if (!CheckInputRightValue())
                {
                    Error = "Value Out of Range";
                }
            } 
        }

        /// <summary>
        /// Evaluate current value.
        /// </summary>
        public void EvaluateValue()
        {
            // Raising PropertyChanged for Value makes WPF query the IDataErrorInfo indexer for
            // "Value" again.
            this.OnPropertyChanged("Value");
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>A String, or an Object other than null to report a validation error.</returns>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Value":
                        // WPF calls this indexer for each bound property, and the check runs on
                        // every call.
                        if (CheckInputValue())
                        {
                            this.Error = string.Empty;
                        }
                        else
                        {
                            // A null mandatory value is reported as missing; any other failure,
                            // including null on an optional parameter, counts as out of range.
                            if (Value == null && parameterDescription.IsMandatory)
                            {
                                Error = "Missing Value";
                            }
                            else
                            {
                                Error = "Value Out of Range";
                            }
                        }

                        break;
                    // Uses the same rules as "Value" but checks the right-hand value.
                    case "RightValue":
                        if (CheckInputRightValue())
                        {
                            this.Error = string.Empty;
                        }
                        else
                        {
                            if (RightValue == null && parameterDescription.IsMandatory)
                            {
                                Error = "Missing Value";
                            }
                            else
                            {
                                Error = "Value Out of Range";
                            }
                        }

                        break;
                }
                
                // Error is shared by both columns, so it shows the result of whichever column was
                // checked last.
                if (RequestParameterValidation != null)
                {
                    // Listeners are raised synchronously on the calling thread, before the error
                    // is returned.
                    RequestParameterValidation(this, EventArgs.Empty);
                }

                return this.Error;
            }
        }

        public abstract bool CheckInputValue();

        public abstract bool CheckInputRightValue();

        /// <summary>
        /// Gets a message that describes any validation errors for this object.
        /// </summary>
        /// <value>String or Empty</value>
        public string Error { get; private set; }

        #endregion IDataErrorInfo Members

        #region Events Helper
        /// <summary>
        /// On the parameter value changed.
        /// </summary>
        /// <param name="e">The ParameterValueChangedEventArgs.</param>
        protected virtual void OnParameterValueChanged(ParameterValueChangedEventArgs e)
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a NullReferenceException.
            var handler = this.ParameterValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion Events Helper
    }
}
