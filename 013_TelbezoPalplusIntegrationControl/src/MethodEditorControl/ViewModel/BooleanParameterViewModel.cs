/*
 * Wraps a boolean parameter description for the method editor and holds its left and right values
 * as the strings "True" or "False", not as bools. SetInitialValue and SetInitialRightValue take
 * booleans, convert them to those strings and record them as the baseline that IsDirty compares
 * against. Each change through Value or RightValue raises the parameter-changed event with the old
 * and new values before storing, then sends a property-changed notification. GetValue and
 * GetRightValue turn the strings back into booleans, and the CheckInput methods validate them.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    internal class BooleanParameterViewModel : ParameterViewModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(BooleanParameterViewModel).FullName);

        /// <summary>
        /// Holds the string form shown in the editor, not a bool; GetValue converts it back.
        /// </summary>
        private object paramValue;
        private object paramRightValue;
        private string defaultValue = string.Empty;
        public BooleanParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
        {
            // The description's default is kept in its ToString form, so a boolean default of true
            // becomes "True".
            defaultValue = this.parameterDescription.DefaultValue.ToString();
            paramValue = defaultValue;
            paramRightValue = defaultValue;
        }

        /// <summary>
        /// Builds a new list on each read and offers the choices in the order False, True.
        /// </summary>
        public IEnumerable<string> EnumValues
        {
            get
            {
                List<string> valuesList = new List<string>();
                valuesList.Add(bool.FalseString);
                valuesList.Add(bool.TrueString);
                return valuesList;
            }
        }

        public override object Value
        {
            get { return paramValue; }
            set
            {
                // The event is raised before the field changes, so handlers receive the previous
                // value as old and the incoming value as new.
                OnParameterValueChanged(new ParameterValueChangedEventArgs(this.DisplayName, paramValue, value));
                paramValue = value;
                OnPropertyChanged("Value");
            }
        }

        public override object RightValue
        {
            get { return paramRightValue; }
            set
            {
                OnParameterValueChanged(new ParameterValueChangedEventArgs(this.DisplayName, paramRightValue, value));
                paramRightValue = value;
                OnPropertyChanged("RightValue");
            }
        }

        public override bool HasUnit
        {
            get
            {
                return false;
            }
        }

        public override string DefaultValue
        {
            get
            {
                return defaultValue;
            }
        }

        public override bool IsDirty 
        { 
            get
            {
                // The right value counts toward dirtiness only when the parameter uses a right
                // value.
                var left = initialValue != paramValue;
                if (!IsUsingRightValue)
                    return left;
                var right = initialRightValue != paramRightValue;
                return left || right;
            } 
        }

        public override void SetInitialValue(object value)
        {
            Value = this.SetInit(value);
            // The converted value is recorded as the baseline right after it is assigned, so this
            // side is not dirty afterwards.
            initialValue = Value;
        }

        public override void SetInitialRightValue(object value)
        {
            RightValue = this.SetInit(value);
            initialRightValue = RightValue;
        }

        /// <summary>
        /// Maps a boxed boolean to "True" or "False" and null to null; a non-null value that is not
        /// a boxed bool fails the cast with InvalidCastException.
        /// </summary>
        private object SetInit(object value)
        {
            string modifyValue;
            if (value != null)
            {
                if ((bool)value) modifyValue = bool.TrueString;
                else modifyValue = bool.FalseString;
            }
            else
            {
                modifyValue = null;
            }
            return modifyValue;
        }

        public override object GetValue()
        {
            if (paramValue == null)
            {
                throw new System.InvalidOperationException("invalid enumeration value");
            }
            // Only the exact string "True" gives true; any other non-null string gives false.
            if ((string)Value == bool.TrueString)
            {
                return true;
            }
            else return false;
        }

        public override object GetRightValue()
        {
            if (paramRightValue == null)
            {
                throw new System.InvalidOperationException("invalid enumeration value");
            }
            if ((string)RightValue == bool.TrueString)
            {
                return true;
            }
            else return false;
        }

        public override void SetToDefault()
        {
            // Without a default nothing changes; otherwise both sides are reset and get new
            // baselines.
            if (this.parameterDescription.HasDefault)
            {
                this.SetInitialValue(this.parameterDescription.DefaultValue);
                this.SetInitialRightValue(this.parameterDescription.DefaultValue);
            }
        }

        public override bool CheckInputValue()
        {
            if (Value == null)
            {
                return false;
            }
            // The comparison is case-sensitive, so "true" fails while "True" passes.
            return Value.ToString().Equals(bool.TrueString) || Value.ToString().Equals(bool.FalseString);
        }

        public override bool CheckInputRightValue()
        {
            if (RightValue == null)
            {
                return false;
            }
            return RightValue.ToString().Equals(bool.TrueString) || RightValue.ToString().Equals(bool.FalseString);
        }
    }
}
