//-----------------------------------------------------------------------
// <summary>Concrete class for EnumerationParameterViewModel.</summary>
//-----------------------------------------------------------------------
namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{    
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NLog;
    using Telbezo.Palplus.Base.Units;

    /// <summary>
    /// Concrete class derived from ParameterViewModel - Manages values of type string
    /// </summary>
    internal class EnumerationParameterViewModel : ParameterViewModelBase
    {
        /// <summary>
        /// The logger.
        /// </summary>
        #pragma warning disable 414
        private static readonly Logger logger = LogManager.GetLogger(typeof(EnumerationParameterViewModel).FullName);
#pragma warning restore 414

        /// <summary>
        /// Holds the option name, not the raw enum value, for the left side. It becomes null when
        /// SetInit cannot map a value, and GetValue then refuses to convert it.
        /// </summary>
        private object paramValue;

        /// <summary>
        /// Right-side counterpart of paramValue. IsDirty only takes it into account while
        /// IsUsingRightValue is set.
        /// </summary>
        private object paramRightValue;

        /// <summary>
        /// Option name of the description's default, or empty when there is none. DefaultValue
        /// exposes it to the base class tooltip text.
        /// </summary>
        private readonly string defaultValue = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumerationParameterViewModel" /> class.
        /// </summary>
        /// <param name="parameterDescription">The parameter description.</param>
        internal EnumerationParameterViewModel(Palplus.Base.ParameterFramework.IParameterDescription parameterDescription)
            : base(parameterDescription)
        {
            // The description stores its default as a raw enum value. IndexOf finds its position
            // and GetEnumOptionName turns that position into the display name, so both sides start
            // on a name the combobox can show.
            if (parameterDescription.HasDefault)
            {
                this.defaultValue = this.parameterDescription.EnumValues.GetEnumOptionName(this.parameterDescription.EnumValues.IndexOf(this.parameterDescription.DefaultValue));
                this.paramValue = this.defaultValue;
                this.paramRightValue = this.defaultValue;
            }
            else
            {
                // Without a default, both sides start on the first entry in EnumNames order, not
                // on the alphabetically first entry that EnumValues would show. FirstOrDefault
                // yields null when there are no names.
                this.paramValue = this.parameterDescription.EnumValues.EnumNames.ToList().FirstOrDefault();
                this.paramRightValue = this.parameterDescription.EnumValues.EnumNames.ToList().FirstOrDefault();
            }
        }

        /// <summary>
        /// Helper property to populate the combobox in the UI.
        /// </summary>
        public IEnumerable<string> EnumValues
        {
            // Sorted with the default string ordering, so positions in this sequence do not line
            // up with the indexes used by IndexOf and GetEnumOptionName.
            get { return this.parameterDescription.EnumValues.EnumNames.OrderBy(p => p); }
        }

        public override object Value
        {
            get { return this.paramValue; }
            set
            {
                // The event is raised before the field is assigned, so the event args carry the
                // old and new values. It fires even when the new value equals the old one.
                // PropertyChanged follows the assignment so that bindings read the new value.
                this.OnParameterValueChanged(new ParameterValueChangedEventArgs(this.DisplayName, this.paramValue, value));
                this.paramValue = value;
                this.OnPropertyChanged("Value");
            }
        }

        public override object RightValue
        {
            get { return this.paramRightValue; }
            set
            {
                // Same order as the Value setter: change event with the old value first, then the
                // assignment, then PropertyChanged.
                this.OnParameterValueChanged(new ParameterValueChangedEventArgs(
                    this.DisplayName,
                    this.paramRightValue,
                    value));
                this.paramRightValue = value;
                this.OnPropertyChanged("RightValue");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this paramter unit.
        /// </summary>
        public override bool HasUnit
        {
            get
            {
                // Enumeration values are reported without a unit, whatever the description's own
                // HasUnit says.
                return false;
            }
        }

        public override string DefaultValue
        {
            get { return this.defaultValue; }
        }

        public override bool IsDirty
        {
            get
            {
                // initialValue and paramValue are typed as object, so this is a reference
                // comparison rather than a comparison of string contents.
                bool valueChanged = this.initialValue != this.paramValue;
                // The right side counts toward dirtiness only when the right value is in use.
                if (IsUsingRightValue)
                {
                    bool rvalueChanged = this.initialRightValue != this.paramRightValue;
                    return valueChanged || rvalueChanged;
                }
                
                return valueChanged;
            }
        }

        public override void SetInitialValue(object value)
        {
            // The setter raises the change event, and only then is the baseline copied from Value.
            // This makes IsDirty false straight after the call; taking the baseline before the
            // assignment would leave the parameter marked dirty.
            Value = SetInit(value);
            this.initialValue = this.Value;
        }

        public override void SetInitialRightValue(object value)
        {
            RightValue = SetInit(value);
            this.initialRightValue = this.RightValue;
        }

        /// <summary>
        /// Maps a raw enum value to its option name. Null input gives null. A value that IndexOf
        /// rejects with ArgumentException also gives null, which makes CheckInputValue fail and
        /// GetValue throw.
        /// </summary>
        private object SetInit(object value)
        {
            if (value != null)
            {
                int index;
                try
                {
                    index = this.parameterDescription.EnumValues.IndexOf(value);
                }
                catch (ArgumentException)
                {
                    return null;
                }

                return this.parameterDescription.EnumValues.GetEnumOptionName(index);
            }
            
            return null;
        }

        public override void SetToDefault()
        {
            // Without a default nothing changes. With one, both sides are reset and become the new
            // baseline, so IsDirty reads false afterwards.
            if (parameterDescription.HasDefault)
            {
                SetInitialValue(this.parameterDescription.DefaultValue);
                SetInitialRightValue(this.parameterDescription.DefaultValue);
            }
        }

        public override object GetValue()
        {
            // Create EnumOption based on int for parameterDescription
            if (this.paramValue == null)
            {
                // A null name means no valid option is selected, so conversion stops here.
                throw new InvalidOperationException("invalid enumeration value");
            }

            if (this.HasUnit)
            {
                return new Quantity((double)this.parameterDescription.EnumValues.GetValueByOptionName((string)this.paramValue), this.parameterDescription.Unit);
            }

            // Reverses SetInit by turning the stored option name back into the underlying enum
            // value. The cast requires Value to hold a string.
            return this.parameterDescription.EnumValues.GetValueByOptionName((string)this.paramValue);
        }

        public override object GetRightValue()
        {
            // Create EnumOption based on int for parameterDescription
            if (this.paramRightValue == null)
            {
                throw new InvalidOperationException("invalid enumeration value");
            }

            if (this.HasUnit)
            {
                return new Quantity((double)this.parameterDescription.EnumValues.GetValueByOptionName((string)this.paramRightValue), this.parameterDescription.Unit);
            }

            return this.parameterDescription.EnumValues.GetValueByOptionName((string)this.paramRightValue);
        }

        /// <summary>
        /// The check value.
        /// </summary>
        /// <returns>bool.</returns>
        public override bool CheckInputValue()
        {
            return this.CheckValueHelper(this.Value);
        }

        /// <summary>
        /// The check value.
        /// </summary>
        /// <returns>bool.</returns>
        public override bool CheckInputRightValue()
        {
            return this.CheckValueHelper(this.RightValue);
        }

        private bool CheckValueHelper(object value)
        {
            if (value == null)
            {
                return false;
            }

            // Valid only when the text matches one of the description's option names exactly.
            if (this.parameterDescription.EnumValues.EnumNames.Contains(value.ToString()))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// The on set value.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="setValue">The set value.</param>
        protected override void OnSetValue(DelegateCommand<object> arg1, object setValue)
        {
            // allow updates only for valid enum values.
            if (this.EnumValues.Contains(setValue as string))
            {
                // Only names listed in EnumValues are accepted. Anything else leaves Value, and
                // its change events, untouched.
                Value = setValue;
            }
        }
    }
}
