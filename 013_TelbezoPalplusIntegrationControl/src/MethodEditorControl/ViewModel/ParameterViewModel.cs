/*
 * Holds one method parameter's left value, and a right value when one is used, in the form the
 * editor shows: either text in the current culture or a number once parsed. The initial-value
 * setters fill a value from stored data or from the parameter's default, converting SI quantities
 * to the display unit. They validate the value and record it as the baseline for IsDirty. GetValue
 * and GetRightValue parse the shown value into the parameter's type, store the number back, and
 * wrap it in a Quantity when a unit applies. CheckInputHelper checks format and bounds, and
 * NearlyEqual supplies the tolerant comparison used for bounds and dirty checks.
 */
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Controls;
using NLog;
using System;
using System.Globalization;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    public class ParameterViewModel : ParameterViewModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof (ParameterViewModel).FullName);

        /// <summary>
        /// This is the shown left value. It holds current-culture text after a quantity or unit
        /// default is loaded, and a double or int after GetValue parses it.
        /// </summary>
        private object paramValue;
        private object paramRightValue;

        internal ParameterViewModel(IParameterDescription parameterDescription) : base(parameterDescription)
        {
        }
        
        /// <summary>
        /// Stored defaults are in SI, so with a unit the default is converted to the display unit.
        /// Convert.ToString formats with the current culture. Without a default the result is an
        /// empty string.
        /// </summary>
        public override string DefaultValue
        {
            get
            {
                if (this.parameterDescription.HasDefault)
                {
                    if (ParameterDescription.HasUnit)
                    {
                        return Convert.ToString(this.Unit.ConvertFromSI(Convert.ToDouble(parameterDescription.DefaultValue)));
                    }
                    return Convert.ToString(parameterDescription.DefaultValue);
                }
                return string.Empty;
            }
        }        

        public override object Value 
        {
            get 
            {
                return this.paramValue;
            }
            set 
            {
                // The change is reported before the field is updated, so handlers get the old
                // value and then the new one. It is reported even when the value did not change.
                this.OnParameterValueChanged(new ParameterValueChangedEventArgs(this.DisplayName, paramValue, value));
                this.paramValue = value;
                this.OnPropertyChanged("Value");
            }
        }

        public override object RightValue
        {
            get
            {
                return this.paramRightValue;
            }
            set
            {
                // This reports the change the same way as the Value setter, using the right
                // value's old and new content.
                this.OnParameterValueChanged(new ParameterValueChangedEventArgs(this.DisplayName, paramRightValue, value));
                this.paramRightValue = value;
                this.OnPropertyChanged("RightValue");
            }
        }

        public override bool IsDirty
        {
            get
            {
                bool isDirty;
                // The numeric comparison is used only when the current value is already a double,
                // typically after GetValue has parsed it. A value still held as text takes the
                // other branch.
                if (this.Value is double)
                {
                    // The initial value may still be text; it is read as a number in the current culture.
                    isDirty = DoubleDiffers(this.initialValue, this.paramValue);
                    if (IsUsingRightValue)
                    {
                        var isDirtyRight = DoubleDiffers(this.initialRightValue, this.paramRightValue);
                        isDirty = isDirty || isDirtyRight;
                    }
                }
                else
                {
                    // object != compares references, so equal text held in two different string
                    // instances, or two separately boxed numbers, counts as changed.
                    isDirty = this.initialValue != this.paramValue;
                    if (IsUsingRightValue)
                    {
                        var isDirtyRight = this.initialRightValue != this.paramRightValue;
                        isDirty = isDirty || isDirtyRight;
                    }
                }
                return isDirty;
            }
        }    

        private static bool TryGetDouble(object v, out double d)
        {
            // A boxed double is taken as it is. Anything else is parsed as a string in the current
            // culture, and a value that is not a string becomes null for the parse, which returns
            // false.
            if (v is double)
            {
                d = (double)v;
                return true;
            }
            return double.TryParse(v as string, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>
        /// If either side cannot be read as a number, the check falls back to reference inequality.
        /// Otherwise it uses a tolerant comparison: with initial text "1,5" in a culture that uses
        /// a comma as the decimal separator and a current value of 1.5, the result is not dirty.
        /// </summary>
        private static bool DoubleDiffers(object initial, object current)
        {
            double a, b;
            if (TryGetDouble(initial, out a) && TryGetDouble(current, out b))
                return !NearlyEqual(a, b);
            return initial != current;
        }

        public override void SetInitialValue(object value)
        {
            // Null means there is no stored value, so the parameter default is used. A unit
            // default is converted and stored as text, while a default without a unit is stored as
            // it is.
            if (value == null)
            {
                if (this.HasUnit)
                {
                    var unit = this.Unit;
                    // The default is in SI and is converted to the display unit.
                    Quantity q = new Quantity(Convert.ToDouble(this.parameterDescription.DefaultValue), unit);
                    this.paramValue = this.Unit.ConvertFromSI(Convert.ToDouble(this.parameterDescription.DefaultValue)).ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    this.paramValue = this.parameterDescription.DefaultValue;
                }
            }
            else if (value is Quantity)
            {
                // The SI value of the quantity is converted to the display unit and kept as
                // current-culture text. For example, if ConvertFromSI maps 0.002 to 2, the stored
                // value is "2".
                this.paramValue = this.Unit.ConvertFromSI(((Quantity)value).ValueSI).ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                this.paramValue = value;
            }
            // This runs before the baseline is recorded. When bounds exist and the text parses,
            // the check goes through GetValue, which replaces the text with the parsed number, so
            // initialValue records that form. The boolean result is not used here.
            this.CheckInputValue();
            this.initialValue = this.Value;
        }

        public override void SetInitialRightValue(object value)
        {
            // This mirrors SetInitialValue for the right value. A null value falls back to the
            // same parameter default as the left value.
            if (value == null)
            {
                if (this.HasUnit)
                {
                    var unit = this.Unit;
                    Quantity q = new Quantity(Convert.ToDouble(this.parameterDescription.DefaultValue), unit);
                    this.paramRightValue = this.Unit.ConvertFromSI(Convert.ToDouble(this.parameterDescription.DefaultValue)).ToString(CultureInfo.CurrentCulture);
                }
                else
                {
                    this.paramRightValue = this.parameterDescription.DefaultValue;
                }
            }
            else if (value is Quantity)
            {
                this.paramRightValue = this.Unit.ConvertFromSI(((Quantity)value).ValueSI).ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                this.paramRightValue = value;
            }
            // For the right value, this has the same effect on the baseline as the check in
            // SetInitialValue.
            this.CheckInputRightValue();
            this.initialRightValue = this.RightValue;
        }
        
        public override object GetValue()
        {
            return GetValueHelper(true);
        }

        private object GetValueHelper(bool isLeft)
        {
            try
            {
                if (this.ParameterDescription.ValueType == typeof(double))
                {
                    try
                    {
                        var val = Convert.ToDouble(isLeft ? paramValue : paramRightValue, CultureInfo.CurrentCulture);
                        if (isLeft)
                            this.paramValue = val;
                        else
                            this.paramRightValue = val;
                    }
                    catch (FormatException)
                    {
                        // This is raised as InvalidOperationException, which the FormatException
                        // handler of this method does not catch. CheckInputHelper does catch it
                        // and turns it into false.
                        throw new InvalidOperationException("wrong number format");
                    }
                }
                else if (this.ParameterDescription.ValueType == typeof(int))
                {
                    try
                    {
                        var val = Convert.ToInt32(isLeft ? paramValue : paramRightValue, CultureInfo.CurrentCulture);
                        if (isLeft)
                            this.paramValue = val;
                        else
                            this.paramRightValue = val;
                    }
                    catch (FormatException)
                    {
                        throw new InvalidOperationException("wrong number format");
                    }
                }
                // With a unit, the number is wrapped in a Quantity in the display unit. The double
                // cast depends on the conversion above having stored a double.
                if (this.HasUnit)
                {
                    if(!isLeft && !(paramRightValue is double))
                    {
                        // A right value that is not yet a double is parsed again with the current
                        // culture. A FormatException here goes to the handler below, which returns
                        // the default.
                        double d = double.Parse(paramRightValue.ToString());
                        return new Quantity(isLeft ? (double)this.paramValue : d, this.Unit);
                    }
                    else
                        return new Quantity(isLeft ? (double)this.paramValue : (double)this.paramRightValue, this.Unit);
                }
                return isLeft ? this.Value : this.RightValue;
            }
            catch (FormatException)
            {
                // The default is returned as it is stored, not converted to the display unit and
                // not wrapped in a Quantity.
                return this.parameterDescription.DefaultValue;
            }
        }

        public override object GetRightValue()
        {
            return GetValueHelper(false);
        }

        /// <summary>
        /// This does nothing when there is no default. Otherwise both values are set through their
        /// properties, so each one reports and notifies a change. With a unit, the SI default is
        /// converted and stored as a double, not as text.
        /// </summary>
        public override void SetToDefault()
        {
            if (this.parameterDescription.HasDefault)
            {
                if (this.HasUnit && this.Unit != null)
                {
                    var siUnit = this.Unit.SIUnit;
                    this.Value = this.Unit.ConvertFromSI(Convert.ToDouble(parameterDescription.DefaultValue));
                    this.RightValue = this.Unit.ConvertFromSI(Convert.ToDouble(parameterDescription.DefaultValue));
                }
                else
                {
                    this.Value = this.parameterDescription.DefaultValue;
                    this.RightValue = this.parameterDescription.DefaultValue;
                }
            }
        }        

        public override bool CheckInputValue()
        {
            return CheckInputHelper(true);
        }

        public override bool CheckInputRightValue()
        {
            return CheckInputHelper(false);
        }

        /// <summary>
        /// Returns true when the value parses and, if bounds exist, lies between MinValue and
        /// MaxValue inclusive. Types other than double and int always pass. For unit parameters the
        /// bounds are compared in SI, through ValueSI of the Quantity from GetValue.
        /// </summary>
        public bool CheckInputHelper(bool isLeft)
        {
            if (isLeft)
            {
                try
                {
                    if (this.ParameterDescription.ValueType == typeof(double))
                    {
                        double doubleValue;
                        // This format check uses NumberStyles.Any with the invariant culture.
                        // Convert.ToString turns a null value into an empty string, which fails
                        // the parse.
                        if (!Double.TryParse(Convert.ToString(this.Value), NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
                        {
                            return false;
                        }

                        if (!this.ParameterDescription.HasBounds)
                            return true;

                        // A null value already fails the parse above.
                        if (this.paramValue == null)
                            return false;

                        double value;
                        if (parameterDescription.HasUnit)
                        {
                            // GetValue also stores the parsed number in paramValue, so validation
                            // changes the held value from text to double.
                            value = ((Quantity)this.GetValue()).ValueSI;
                        }
                        else
                        {
                            value = (double)this.GetValue();
                        }

                        // The ends are checked with tolerance first. With MinValue 0 and MaxValue
                        // 10, the value 10.0000000000001 gives a relative difference of about
                        // 5e-15 and is accepted.
                        if (NearlyEqual(value, (double)this.ParameterDescription.MinValue) || NearlyEqual(value, (double)this.ParameterDescription.MaxValue))
                            return true;

                        if (value < (double)this.ParameterDescription.MinValue || value > (double)this.ParameterDescription.MaxValue)
                            return false;

                        return true;
                    }
                    else if (this.ParameterDescription.ValueType == typeof(int))
                    {
                        int intValue;
                        // Int32.TryParse uses the integer style in the current culture, so text
                        // such as "3.0" fails.
                        if (!Int32.TryParse(Convert.ToString(this.Value), out intValue))
                            return false;

                        if (!this.ParameterDescription.HasBounds)
                            return true;

                        if (this.paramValue == null)
                            return false;

                        // Int bounds are compared with the parsed text directly, without GetValue,
                        // so paramValue keeps its current form.
                        if (intValue < (int)this.ParameterDescription.MinValue || intValue > (int)this.ParameterDescription.MaxValue)
                            return false;

                        return true;
                    }
                    return true;
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
            else
            {
                // The right value goes through the same checks, using RightValue for the format
                // test and GetRightValue for the bounds.
                try
                {
                    if (this.ParameterDescription.ValueType == typeof(double))
                    {
                        double doubleValue;
                        if (!Double.TryParse(Convert.ToString(this.RightValue), NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
                        {
                            return false;
                        }

                        if (!this.ParameterDescription.HasBounds)
                            return true;

                        if (this.paramRightValue == null)
                            return false;

                        double rightValue;
                        if (parameterDescription.HasUnit)
                        {
                            // As on the left side, GetRightValue stores the parsed number into
                            // paramRightValue.
                            rightValue = ((Quantity)this.GetRightValue()).ValueSI;
                        }
                        else
                        {
                            rightValue = (double)this.GetRightValue();
                        }

                        if (NearlyEqual(rightValue, (double)this.ParameterDescription.MinValue) || NearlyEqual(rightValue, (double)this.ParameterDescription.MaxValue))
                            return true;

                        if (rightValue < (double)this.ParameterDescription.MinValue || rightValue > (double)this.ParameterDescription.MaxValue)
                            return false;

                        return true;
                    }
                    else if (this.ParameterDescription.ValueType == typeof(int))
                    {
                        int intValue;
                        if (!Int32.TryParse(Convert.ToString(this.RightValue), out intValue))
                            return false;

                        if (!this.ParameterDescription.HasBounds)
                            return true;

                        if (this.paramRightValue == null)
                            return false;

                        if (intValue < (int)this.ParameterDescription.MinValue || intValue > (int)this.ParameterDescription.MaxValue)
                            return false;

                        return true;
                    }
                    return true;
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
        }

        ///<summary>
        ///This method specifically checks if the doubles are equal numbers.
        ///Implements logic based upon Microsoft Floating-Point Comparison website https://msdn.microsoft.com/en-us/library/ms184431.aspx.
        ///@param a,b the two doubles to be compared for equality.
        ///Returns true if a and b are nearly equal, false otherwise.
        ///</summary>
        public static bool NearlyEqual(double a, double b)
        {
            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            double diff = Math.Abs(a - b);

            // The product is zero when either input is zero, and a relative test is not used then.
            // An absolute tolerance of 1e-26 applies instead: 0 and 1e-30 count as equal, while 0
            // and 1e-20 do not.
            if (a * b == 0)
            { // equals zero
                return (diff < 1e-26);
            }
            else
            {
                // Otherwise the difference is taken relative to the sum of the magnitudes. For 1.0
                // and 1.0000000000001 this gives about 5e-14, which is under 1e-13, so the two are
                // equal. NaN fails every comparison and is never equal.
                return ((diff / (absA + absB)) < 1e-13);// equals within the spec
            }
        }
    }
}
