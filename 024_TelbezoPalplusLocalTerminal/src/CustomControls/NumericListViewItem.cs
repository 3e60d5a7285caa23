using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using Telbezo.Palplus.LocalTerminal.Application.Configuration;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Item that shows a number and its unit and is able to increment it with the knob.
    /// </summary>
    public class NumericListViewItem : ParameterFormattedListViewItem
    {
        /// <summary>
        /// Tolerance for treating the value as zero and for deciding whether CancelEdit has
        /// anything to restore. SetValueInternal uses its own, coarser 1e-6 threshold.
        /// </summary>
        private const double DoubleComparisonTolerance = 1.0e-8;

        // fields for range and value proper
        private double _maxValue = 1000F;
        private double _minValue = -1000F;
        private double _incrementValue = 1F;
        private double _value;

        // fields for unit
        private Unit _unit = UnitPool.NoUnit;

        /// <summary>
        /// Value captured by StartEdit so that CancelEdit can roll back to it.
        /// </summary>
        private double _previousValue;
        private bool _relativePrecision;
        private bool _editing;
        private IValueFormatter _formatter;
        private string _cachedNumberString;
        private string _cachedUnitString;
        private readonly StringFormat _leftAlignedFormat;
        /// <summary>
        /// Key-repeat acceleration factor. It grows by 5% per repeated key press, and the step uses
        /// the rounded factor.
        /// </summary>
        private decimal _incrementFactor = 1;
        /// <summary>
        /// Null means no key run is in progress, so the next key press starts a new run at the base
        /// increment.
        /// </summary>
        private DateTime? _previousKeyDownOccured = null;

        private Keys _currentKeyPress;
        private static readonly Logger Logger = LogManager.GetLogger(typeof(NumericListViewItem).FullName);

        /// <summary>
        /// Raised whenever the numeric value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        private static readonly DefaultFormatter DefaultFormatterObject = new DefaultFormatter();

        #region class Constructor
        /// <summary>
        /// Class contructor
        /// </summary>
        public NumericListViewItem()
        {
            // A single formatter instance is shared by every item that has no formatter of its
            // own.
            _formatter = DefaultFormatterObject;

            _leftAlignedFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near
            };
            // NoWrap keeps the number and its unit on one line.
            _leftAlignedFormat.FormatFlags |= StringFormatFlags.NoWrap;

            // Fills the cached strings before the first paint, because Paint draws only the cached
            // strings.
            UpdateDisplayNumber();

            KeyDown += ControlKeyDown;
            MouseWheel += HandleMouseWheel;
        }
        #endregion

        #region instance properties

        /// <summary>
        /// The numeric value of the item.
        /// </summary>
        [DefaultValue(0)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public double Value
        {
            get
            {
                return _value;
            }

            set
            {
                SetValueInternal(value);
            }
        }

        /// <summary>
        /// The maximum value the numeric value of the item can be set to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(1000)]
        public double MaxValue
        {
            get
            {
                return _maxValue;
            }

            set
            {
                SetMaxValueInternal(value);
            }
        }

        /// <summary>
        /// The minimum value the numeric value of the item can be set to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(-1000)]
        public double MinValue
        {
            get
            {
                return _minValue;
            }

            set
            {
                SetMinValueInternal(value);
            }
        }

        /// <summary>
        /// Setting this value changes the step size of the knob the numeric value is changed in.
        /// </summary>
        public double IncrementValue
        {
            get
            {
                return _incrementValue;
            }

            set
            {
                _incrementValue = value;
            }
        }

        /// <summary>
        /// Changes if the increment of the value should be set to the current value (relative) or the complete range (absolute).
        /// </summary>
        public bool RelativePrecision
        {
            get
            {
                return _relativePrecision;
            }

            set
            {
                if (_relativePrecision != value)
                {
                    _relativePrecision = value;

                    // we need to repaint, as the precision might have changed
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The physical unit the numeric value is expressed in.
        /// </summary>
        public Unit Unit
        {
            get
            {
                return _unit;
            }

            set
            {
                // need to take a new value and recalculate the display values
                if (!Equals(_unit, value))
                {
                    _unit = value;
                    UpdateDisplayNumber();
                }
            }
        }

        #endregion

        #region ISelectableEditItem Members and helpers

        /// <summary>
        /// An item is editable, when the knob moves the value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool IsEditing
        {
            get
            {
                return _editing;
            }
        }

        /// <summary>
        /// Specifies the formatter that should be used to format the display strings.
        /// </summary>
        public IValueFormatter Formatter
        {
            get
            {
                return _formatter;
            }

            set
            {
                // Null is rejected because UpdateDisplayNumber calls the formatter
                // unconditionally.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                if (!ReferenceEquals(_formatter, value))
                {
                    _formatter = value;
                    UpdateDisplayNumber();
                }
            }
        }

        /// <summary>
        /// If set to true, values are changed slower than if set to false.
        /// </summary>
        public bool SlowMode
        {
            get;
            set;
        }


        /// <summary>
        /// Starts the edit mode of the item. 
        /// </summary>
        public override void StartEdit()
        {
            // Returns early when already editing, so HandleKnobUpdate is never subscribed twice.
            if (IsEditing) return;

            // Snapshot of the value for CancelEdit.
            _previousValue = _value;
            // The knob moves the value only while this subscription exists. EndEdit and CancelEdit
            // remove it.
            TerminalHelper.MeasurementChanged += HandleKnobUpdate;
            TerminalHelper.StartMeasureKnobSpeed();

            // The guard above means this always turns editing on. EndEdit and CancelEdit always
            // turn it off.
            _editing = !_editing;
            this.Invalidate();
            OnEditModeChanged(new EditModeEventArgs(EditModeChangeReason.StartEdit));
        }

        /// <summary>
        /// Ends the edit mode of the item. 
        /// </summary>
        public override void EndEdit()
        {
            if (!IsEditing) return;
            TerminalHelper.StopMeasureKnobSpeed();
            TerminalHelper.MeasurementChanged -= HandleKnobUpdate;
            _editing = !_editing;
            this.Invalidate();
            OnEditModeChanged(new EditModeEventArgs(EditModeChangeReason.EndEdit));
        }

        /// <summary>
        /// Cancels the edit mode of the item and returns to the previously set value. 
        /// </summary>
        public override void CancelEdit()
        {
            if (!IsEditing) return;
            TerminalHelper.StopMeasureKnobSpeed();
            TerminalHelper.MeasurementChanged -= HandleKnobUpdate;
            // Restores only if the value actually moved. The rollback goes through
            // SetValueInternal, so listeners get ValueChanged for it.
            if (Math.Abs(_value - _previousValue) > DoubleComparisonTolerance)
            {
                SetValueInternal(_previousValue);
            }
            _editing = !_editing;
            this.Invalidate();
            OnEditModeChanged(new EditModeEventArgs(EditModeChangeReason.CancelEdit));
        }

        /// <summary>
        /// Repaint the item using the given graphics.
        /// </summary>
        /// <param name="args">Arguments containing the graphics object to draw to and the rectangle to redraw.</param>
        protected internal override void Paint(PaintEventArgs args)
        {
            base.Paint(args);

            // The value is drawn in column 1, inset by TextMargin on both sides and one more pixel
            // to clear the grid line at the column start.
            Rectangle rectangle = new Rectangle(GetColumnStart(1) + Control.TextMargin + 1,
                                                args.ClipRectangle.Y,
                                                GetColumnWidth(1) - (2 * Control.TextMargin),
                                                args.ClipRectangle.Height);

            Brush brush = IsReadOnly ? Control.DisabledTextBrush : Control.TextBrush;

            args.Graphics.DrawString(_cachedNumberString + " " + _cachedUnitString,
                                     this.Control.Font,
                                     brush,
                                     rectangle,
                                     _leftAlignedFormat);
        }

        /// <summary>
        /// Internal helper. Is invoked, whenever the Value property changes.
        /// </summary>
        /// <param name="args">Additional arguments.</param>
        protected void OnValueChanged(EventArgs args)
        {
            // Copying the handler to a local keeps an unsubscribe between the null check and the
            // call from causing a null invocation.
            var eventHandler = this.ValueChanged;
            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Internal helper for all member functions that need to update the item. Subclasses can override this in order to create their own
        /// values, using the _value and _unit fields.
        /// </summary>
        protected virtual void UpdateDisplayNumber()
        {
            string number;
            string unit;
            // The formatter gets range and increment as well as the value, so it can choose the
            // precision shown.
            Formatter.Format(this.Value, this.MinValue, this.MaxValue, IncrementValue, Unit, out number, out unit);
            _cachedNumberString = number;
            _cachedUnitString = unit;
        }

        /// <summary>
        /// Clamps the value to the allowed range and raises a change event when the value changes.
        /// </summary>
        private void SetValueInternal(double val)
        {
            // Max is applied first and Min last, so Min wins if the limits cross. For example,
            // with Min 5 and Max 3, setting 4 gives Min(3,4)=3, then Max(5,3)=5.
            val = Math.Min(_maxValue, val);
            val = Math.Max(_minValue, val);

            // Changes of 1e-6 or less are dropped without an event. NaN also never gets stored,
            // because Math.Min/Max pass NaN through and the comparison with NaN is false.
            if (Math.Abs(val - _value) > 1.0e-6)
            {
                _value = val;
                UpdateDisplayNumber();
                // Repaints synchronously before ValueChanged listeners run.
                Refresh();
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Use to set the minimum value of the item without raising a change event (e.g., on internal initialization).
        /// </summary>
        private void SetMinValueInternal(double min)
        {
            // Only clamps the field. There is no ValueChanged, no display update, and no check
            // that min is not above max.
            _minValue = min;
            _value = Math.Max(min, _value);
        }

        /// <summary>
        /// Use to set the maximum value of the item without raising a change event (e.g., on internal initialization).
        /// </summary>
        private void SetMaxValueInternal(double max)
        {
            // Only clamps the field. There is no ValueChanged, no display update, and no check
            // that max is not below min.
            _maxValue = max;
            _value = Math.Min(max, _value);
        }


        /// <summary>
        /// Internal helper. Is called every time the knob notifies an update via event.
        /// </summary>
        private void HandleKnobUpdate(object sender, EventArgs e)
        {
            // Knob measurements may arrive off the UI thread. Invoke blocks until the handler has
            // run again on the control's thread.
            if (Control.InvokeRequired)
            {
                Control.Invoke(new EventHandler(HandleKnobUpdate));
                return;
            }
            if (TerminalHelper.CurrentKnobSpeed <= 0)
            {
                // do not update value, if knob speed not known
                return;
            }
            double tempIncrement;

            // Unitless values always step by IncrementValue.
            if (Unit.UnitSymbol.Equals(""))
            {
                tempIncrement = _incrementValue;
            }
            else
            {
                // Relative precision sizes the step to the displayed magnitude, roughly one unit
                // in the third significant digit, and never below IncrementValue.
                if (RelativePrecision)
                {
                    double inSi = 0;
                    Unit tempUnit;
                   
                    int counter = _unit.Precision;
                    // Math.Round accepts at most 15 digits, so larger precisions are rounded to
                    // 10.
                    if (_unit.Precision > 15)
                    {
                        counter = 10;
                    }

                    tempIncrement = _incrementValue;
                    double tempValue;
                    // A zero value has no magnitude of its own, so the scale is taken from the
                    // increment instead.
                    if (Math.Abs(_value) < DoubleComparisonTolerance)
                    {
                        tempValue = Math.Round(Unit.ConvertToENG(IncrementValue, out tempUnit), counter);
                    }
                    else
                    {
                        tempValue = Value;
                        if (TerminalHelper.Direction == KnobDirection.Down)
                            tempValue -= IncrementValue;
                        tempValue = Math.Round(Unit.ConvertToENG(tempValue, out tempUnit), counter);
                    }

                    // The step ladder is in the engineering unit: below 1 it is 0.001, below 10 it
                    // is 0.01, below 100 it is 0.1, and otherwise 1. For example, 47.3 in that
                    // unit gives a step of 0.1 in that unit, which is then converted back to SI.
                    if (Math.Abs(tempValue) < 1.0)
                    {
                        inSi = tempUnit.ConvertToSI(0.001D);
                    }
                    else if (Math.Abs(tempValue) < 10.0)
                    {
                        inSi = tempUnit.ConvertToSI(0.01D);
                    }
                    else if (Math.Abs(tempValue) < 100.0)
                    {
                        inSi = tempUnit.ConvertToSI(0.1D);
                    }
                    else
                    {
                        inSi = tempUnit.ConvertToSI(1.0D);
                    }
                    // A relative step can only enlarge the configured increment, never shrink it.
                    if (inSi > tempIncrement)
                    {
                        tempIncrement = inSi;
                    }
                }
                else
                {
                    tempIncrement = _incrementValue;
                }
            }

            // Restarts from 0 so the step lands near zero instead of being clamped straight to a
            // limit.
            if (_value.Equals(Double.PositiveInfinity) || _value.Equals(Double.NegativeInfinity))
            {
                _value = 0.0;
            }
            double dynamicIncrement = tempIncrement;
            try
            {
                // Scales the step by knob speed. On failure the unscaled step is used and only a
                // debug line is logged.
                dynamicIncrement = TerminalHelper.GetDynamicIncrement(tempIncrement, _minValue, _maxValue, SlowMode);
            }
            catch (Exception e1)
            {
                Logger.Debug("Error while calculating dynamic increment. {0}", e1.Message);
            }
            double newValue = TerminalHelper.Direction == KnobDirection.Down
                                  ? _value - dynamicIncrement
                                  : _value + dynamicIncrement;

            SetValueInternal(newValue);
        }

        #endregion

        private void ControlKeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape both toggle edit mode. Ending goes through EndEdit, so the edited
            // value is kept. Read-only items consume the key and do nothing.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                if (!IsReadOnly)
                {
                    if (!IsEditing)
                    {
                        StartEdit();
                        return;
                    }
                    EndEdit();
                }
                return;
            }

            if (e.KeyCode == UIConfiguration.WheelClockwise)
            {
                e.Handled = true;
                SetValueInternal(Value + _HandlingIncrementationFactor(e.KeyCode));
            }
            else if (e.KeyCode == UIConfiguration.WheelCounterClockwise)
            {
                e.Handled = true;
                SetValueInternal(Value - _HandlingIncrementationFactor(e.KeyCode));
            }
            else
                e.Handled = false;
        }


        /// <summary>
        /// Step for one key or wheel event, which grows while the same key repeats quickly.
        /// </summary>
        private double _HandlingIncrementationFactor(Keys key)
        {
            // Slow mode always uses the plain increment, with no acceleration.
            if (SlowMode)
                return _incrementValue;
            if (_previousKeyDownOccured == null)
            {
                _previousKeyDownOccured = DateTime.Now;
                return _incrementValue;
            }
            // SystemInformation.KeyboardSpeed is 0..31, so the allowed gap is 1200 ms down to 580
            // ms. A longer pause or a different key resets the factor to 1.
            var keyboardDelay = 20 * (60 - SystemInformation.KeyboardSpeed);
            if ( key != _currentKeyPress || (DateTime.Now - _previousKeyDownOccured.Value).TotalMilliseconds > keyboardDelay)
            {
                _incrementFactor = 1;
                _previousKeyDownOccured = null;
            }
            else
                _incrementFactor = _incrementFactor * (decimal)1.05;
            _currentKeyPress = key;
            _previousKeyDownOccured = DateTime.Now;

            // Rounding to a whole factor keeps every step a multiple of IncrementValue.
            return _incrementValue * (double)Math.Round(_incrementFactor,0);
        }

        /// <summary>
        /// Helper used to convert mouse wheel events into increment decrement actions.
        /// </summary>
        /// <param name="sender">The object the wheel got turned in.</param>
        /// <param name="e">Arguments relevant for the processing of the event.</param>
        private void HandleMouseWheel(object sender, MouseEventArgs e)
        {
            // Calculate the number of steps.
            var steps = e.Delta / 120;
            var runs = steps < 0 ? -steps : steps;

            if (_value.Equals(Double.NegativeInfinity) || _value.Equals(Double.PositiveInfinity))
            {
                _value = 0.0;
            }

            for (var idx = 0; idx < runs; idx++)
            {
                if (steps < 0)
                {
                    // Each notch goes through the same acceleration as the wheel keys, so fast
                    // spinning speeds up.
                    SetValueInternal(_value - _HandlingIncrementationFactor(UIConfiguration.WheelCounterClockwise));
                }
                else
                {
                    SetValueInternal(_value + _HandlingIncrementationFactor(UIConfiguration.WheelClockwise));
                }
            }
        }

        #region Nested type: DefaultFormatter

        private class DefaultFormatter : NumberFormatterBase, IValueFormatter
        {
            /// <summary>
            /// Always two decimals in the invariant culture, with an empty unit string, so the Unit
            /// passed in is not shown. Non-finite values are shown by their infinity sign.
            /// </summary>
            public void Format(double value, double minValue, double maxValue, double incrementValue, Telbezo.Palplus.Base.Units.Unit unit, out string numberString,
                               out string unitString)
            {
                ValueType valueType = GetFrom(value);
                numberString = valueType == ValueType.FiniteValue
                                   ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:f2}", value)
                                   : GetInfinitySign(valueType);
                unitString = "";
            }
        }

        #endregion
    }
}
