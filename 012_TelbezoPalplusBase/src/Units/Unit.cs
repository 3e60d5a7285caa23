using System;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// Represents a unit of a physical quantity.
    /// </summary>
    public abstract class Unit : ICloneable, IEquatable<Unit>
    {
        /// <summary>
        /// Strategy how the unit symbols will be compared when they are used as input
        /// </summary>
        internal enum StringComparisonStrategy
        {
            /// <summary>
            /// The symbol of the unit is case sensitive, e.g. mmHg and MmHg are different units
            /// </summary>
            CaseSensitive,

            /// <summary>
            /// The symbol of the unit is not case sensitive, e.g. mmHg is the same unit as MmHg
            /// </summary>
            CaseInsensitive,
        }

        /// <summary>The factor between two units. Must be defined in SI units if possible</summary>
        protected double factor;

        /// <summary>Development of the base value caused by the difference between the units.</summary>
        protected double offset;

        /// <summary>Number of digits.</summary>
        protected short digits;

        /// <summary>Number of decimal digits.</summary>
        protected short precision;

        /// <summary>The value in SI units.</summary>
        protected double baseValue;

        /// <summary>The unit symbol of this instance.</summary>
        private string _unitSymbol;


        /// <summary>Unit symbols.</summary>
        protected abstract string[] Symbols { get; }

        /// <summary>Unit factors defined from a given class.</summary>
        protected abstract double[] Factors { get; }

        /// <summary>Unit offsets defined from a given class.</summary>
        protected abstract double[] Offsets { get; }

        /// <summary>
        /// Get how the unit symbol shall be compared as search key when used as input.
        /// </summary>
        internal virtual StringComparisonStrategy SymbolSearchStrategy
        {
            // Case-sensitive by default, so "mL" and "ML" stay distinct. Subclasses may override
            // this.
            get { return StringComparisonStrategy.CaseSensitive; }
        }


        /// <summary>
        /// Engineering symbols. These are the symbols to be used for delivering the number in '
        /// the correct decimal step. E.g. seconds will be displayed as 'ms' if value lt 1 sec.
        /// Volume 0.001m3 will be displayed as 'L', and 4E+18 L will be displayed in 'P'.
        /// When empty then only the regular SI unit symbol will be displayed.
        /// When provided only compatible symbols will be displayed. 
        /// Note! The order is important, smallest first, the symbol of the regular unit (typically SI)
        /// is typically the symbol in the middle of the given engieering symbols (aka EngSymbols)
        /// Note: volume misses kL, ML, GL and TL
        /// </summary>
        protected virtual string[] EngSymbols => new string[0];


        /// <summary>Sets and gets the value in the base units.</summary>
        protected internal virtual double Value
        {
            get { return baseValue; }
            set { baseValue = value; }
        }


        /// <summary>
        /// Gets and sets the value of the unit defined by its index.
        /// </summary>
        protected double this[int index]
        {
            // Offset is subtracted before dividing. Example: temperature in °C is (K - 273.15) /
            // 1.
            get { return (baseValue - Offsets[index]) / Factors[index]; }
            set { baseValue = value * Factors[index] + Offsets[index]; }
        }

        /// <summary>
        /// Gets and sets the value of the unit defined by its unit symbol.
        /// </summary>
        protected double this[string unit]
        {
            get { return (baseValue - Offsets[GetIndex(unit)]) / Factors[GetIndex(unit)]; }
            set { baseValue = value * Factors[GetIndex(unit)] + Offsets[GetIndex(unit)]; }
        }


        /// <summary>Gets the number of digits for print operations.</summary>
        public short Digits
        {
            get { return digits; }
            protected internal set { digits = value; }
        }


        /// <summary>Gets the number of decimal digits for print operations.</summary>
        public short Precision
        {
            get { return precision; }
            protected internal set { precision = value; }
        }


        /// <summary>Gets the factor.</summary>
        public double Factor
        {
            get { return factor; }
            protected internal set { factor = value; }
        }


        /// <summary>Gets the offset.</summary>
        public double Offset
        {
            get { return offset; }
            protected internal set { offset = value; }
        }

        /// <summary>
        /// Gets the symbol of this <see cref="Unit"/> instance.
        /// </summary>
        public string UnitSymbol
        {
            get { return _unitSymbol; }
            protected internal set { _unitSymbol = value; }
        }

        /// <summary>
        /// Gets the SI Unit Symbol for This Unit
        /// </summary>
        public string SIUnitSymbol
        {
            // The SI symbol is assumed to be the first entry of Symbols.
            get { return Symbols[0]; }
        }

        /// <summary>
        /// Gets the SI Unit for This Unit as a Unit Instance
        /// </summary>
        public Unit SIUnit
        {
            get { return UnitPool.GetSIUnit(_unitSymbol); }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="Unit"/> class.
        /// </summary>
        protected Unit()
        {
            // Digits and precision start at 16. PrintNumberString treats 16/16 as "no print limits
            // set".
            factor = 1;
            digits = 16;
            precision = 16;
        }

        /// <summary>
        /// Creates a shallow copy of this unit.
        /// </summary>
        public object Clone()
        {
            // This is a shallow copy; the value, factor, offset and symbol are all copied as
            // fields.
            return MemberwiseClone();
        }

        /// <summary>
        /// Sets the initial value of this unit. This does not mean setting a value in a given
        /// unit, as Quantity does, but is a defrecation remenant to allow the usage of
        /// "surrogat unit" such as UnitTemperatureDifference within the UnitComposition.
        /// </summary>
        internal virtual void SetInitialValue(double initialValue)
        {
            baseValue = initialValue * factor + offset;
        }


        /// <summary>Gets the index of the unit specified.</summary>
        private int GetIndex(string unit)
        {
            // The lookup returns -1 for an unknown symbol. Callers that index Factors or Offsets
            // with it throw, while InitializeFrom checks for it.
            if (SymbolSearchStrategy == StringComparisonStrategy.CaseInsensitive)
                unit = unit.ToLower();

            for (int i = 0; i < Symbols.Length; ++i)
            {
                string symbol = SymbolSearchStrategy == StringComparisonStrategy.CaseInsensitive
                  ? Symbols[i].ToLower()
                  : Symbols[i];

                if (unit == symbol)
                    return i;
            }
            return -1;
        }

        /// <summary>Determines if the unit is supported.</summary>
        public bool SupportsUnitSymbol(string unit)
        {
            for (int i = 0; i < Symbols.Length; i++)
            {
                // The comparison here is always exact and ignores SymbolSearchStrategy.
                if (unit == Symbols[i])
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>Converts this instance into it's equivalent string representaion.</summary>
        public override string ToString()
        {
            if (_unitSymbol != null)
                return _unitSymbol;
            else
              return ToString(0);
        }

        /// <summary>
        /// Returns the name of the unit by an specified index. The format is the value
        /// followed by the unit name (e. x: 60 mmHg)
        /// </summary>
        public virtual string ToString(int unitIndex)
        {
            return String.Format(CultureInfo.CurrentCulture, "{0} {1}", this[unitIndex], UnitString(unitIndex));
        }

        /// <summary>
        /// Returns the name of the unit by an specified index. The format is the value
        /// followed by the unit name (e. x: 60 mmHg)
        /// </summary>
        internal virtual string UnitString(int unitIndex)
        {
            return Symbols[unitIndex];
        }


        /// <summary>
        /// Returns a list of supported unit symbols.
        /// </summary>
        public string[] GetUnits()
        {
            return (string[])Symbols.Clone();
        }

        /// <summary>
        /// Determinates if the unit is compatible to the other.
        /// </summary>
        public virtual bool IsUnitCompatible(Unit unit)
        {
            // This is reference equality, not Equals. Other units count as compatible when they
            // are an instance of this unit's runtime type. Compositions decide compatibility
            // themselves.
            if (this == unit)
            {
                return true;
            }
            else if (unit is UnitComposition)
            {
                UnitComposition composition = (UnitComposition)unit;
                return composition.IsUnitCompatible(this);
            }
            else
            {
                return (this.GetType().IsInstanceOfType(unit));
            }
        }


        /// <summary>
        /// Converts a value from this unit to the SI unit.
        /// </summary>
        public double ConvertToSI(double value)
        {
            // Linear conversion to SI: value × factor + offset. Example: 5 mL with factor 1e-6
            // gives 5e-6.
            return value * factor + offset;
        }


        /// <summary>
        /// Converts a value from the SI unit to this unit.
        /// </summary>
        public double ConvertFromSI(double value)
        {
            return (value - offset) / factor;
        }


        /// <summary>
        /// Converts a value from the SI unit to the "best" engineerting units for this SI units value, e.g.
        /// in Volume units 0.0000234 m3 can be delivered as 23.4 mL
        /// 
        /// Algorithm:
        /// convert value into all supported engineering units and store difference from 1
        /// iterate trough all engineering units and find an unit for which difference between converted
        /// value and 1 is positive and smallest.
        /// Return the converted value with that unit and and the best matched unit.
        /// </summary>
        /// <param name="value">value in SI</param>
        /// <param name="engUnit">best engineering unit (out)</param>
        /// <example>
        /// double siValue = GetFromINI(myQuantity);
        /// Unit engUnit;
        /// double result = myQuantity.Unit.ConvertToENG(siValue, out engUnit);
        /// ReportToDevice(result, engUnit);
        /// // in a volume unit, 1.234567 e-8 m3 (SI unit) will be reported as 0.04444 µL (= Micro Liter) (engineering notation)
        /// // in a volume unit, 3 m3 (SI unit) will be reported as 3000 L (= Liter) (engineering notation)
        /// // in a pressure unit, not supporting smaller units of hPa (compared with SI Pa), 0.001 Pa will be reported as 1 mPa (= Milli Pascal)
        /// </example>
        public virtual double ConvertToENG(double value, out Unit engUnit)
        {
            double result = ConvertFromSI(value);
            engUnit = this;
            // The first EngSymbols entry whose value falls in [1, 1000) wins. Otherwise the value
            // with the smallest magnitude seen so far is kept, with the value in this unit as the
            // starting point.
            foreach (string unitStr in EngSymbols)
            {
                Unit unit = UnitPool.GetUnit(unitStr);
                double test = unit.ConvertFromSI(value);
                if ((Math.Abs(test) >= 1.0) && (Math.Abs(test) < 1000.0))
                {
                    result = test;
                    engUnit = unit;
                    break;
                }
                if (Math.Abs(test) < Math.Abs(result))
                {
                    result = test;
                    engUnit = unit;
                }
            }
            return result;
        }


        /// <summary>Prints the input value into a string object with the following attributes.</summary>
        /// <param name = "value">Value of the number.</param>
        /// <param name = "digits">Number of digits (whole numbers and fraction).</param>
        /// <param name = "precision">Number of decimal places.</param>
        public static string PrintNumberString(double value, int digits, int precision, bool useExponentialFormat)
        {
            string valueStr;
            StringBuilder valueString;
            if (precision >= 0 && !useExponentialFormat)
            {
                valueString = new StringBuilder("{0:0.");
                for (int i = 0; i < precision; i++)
                {
                    valueString.Append("0");
                }
                valueString.Append("}");
                valueStr = String.Format(CultureInfo.CurrentCulture, valueString.ToString(), value);
                int cnt;
                // For |value| < 1, leading zeros after the decimal point are not counted as
                // significant, so cnt only counts precision minus those zeros.
                if (Math.Abs(value) < 1.0)
                {
                    string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    int decPos = valueStr.IndexOf(decSep, StringComparison.Ordinal);
                    cnt = precision;
                    if (decPos > 0)
                    {
                        for (int i = decPos + decSep.Length; i < valueStr.Length; i++)
                        {
                            if (cnt <= 0 || valueStr[i] != '0')
                            {
                                break;
                            }
                            cnt--;
                        }
                    }
                }
                else if (valueStr[0] == '-' || valueStr[0] == '+')
                {
                    if (precision == 0)
                    {
                        cnt = valueStr.Length - 1;
                    }
                    else
                    {
                        cnt = valueStr.Length - 2;
                    }
                }
                else
                {
                    if (precision == 0)
                    {
                        cnt = valueStr.Length;
                    }
                    else
                    {
                        cnt = valueStr.Length - 1;
                    }
                }
                // When there are too many digits, decimals are dropped first. If that is still not
                // enough, the whole part is rounded to tens or hundreds and padded with zeros.
                // Example: 12345 with 3 digits and 0 precision gives 12300.
                if (cnt > digits)
                {
                    int diff = precision + digits - cnt;
                    if (diff >= 0)
                    {
                        valueString = new StringBuilder("{0:0.");
                        for (int i = 0; i < diff; i++)
                        {
                            valueString.Append("0");
                        }
                        valueString.Append("}");
                        valueStr = String.Format(CultureInfo.CurrentCulture, valueString.ToString(), value);
                    }
                    else
                    {
                        int m = -diff;
                        valueString = new StringBuilder("1");
                        for (int i = 0; i < m; i++)
                        {
                            valueString.Append("0");
                        }
                        // Divides by 10^m, which is built as a string and parsed in the current
                        // culture.
                        value /= double.Parse(valueString.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture);
                        StringBuilder buffer = new StringBuilder(String.Format(CultureInfo.CurrentCulture, "{0:0}", value));
                        for (int i = 0; i < m; i++)
                        {
                            buffer.Append("0");
                        }
                        valueStr = buffer.ToString();
                    }
                }
            }
            else
            {
                if (precision < 0)
                {
                    // A negative precision forces exponential output with |precision| decimals.
                    precision = -precision;
                }
                valueString = new StringBuilder("{0:0.");
                for (int i = 0; i < precision; i++)
                {
                    valueString.Append("0");
                }
                valueString.Append("e+0}");
                valueStr = String.Format(CultureInfo.CurrentCulture, valueString.ToString(), value);
            }
            return valueStr;
        }


        /// <summary>Prints the input value into a string object.</summary>
        /// <param name = "value">The value to be printed.</param>
        public string PrintNumberString(double value, bool useExponentialFormat)
        {
            // 16/16 is the constructor default, meaning no print limits are set, so up to 16
            // optional decimals are printed.
            if (digits == 16 && precision == 16)
            {
                if (useExponentialFormat)
                {
                    return String.Format(CultureInfo.CurrentCulture, "{0:0.################e+0}", value);
                }
                return String.Format(CultureInfo.CurrentCulture, "{0:0.################}", value);
            }
            else
                return PrintNumberString(value, (int)digits, (int)precision, useExponentialFormat);
        }


        /// <summary>
        /// Initializes the unit values from the provided unit
        /// </summary>
        /// <param name="unitSymbol">The unit symbol</param>
        /// <exception cref="System.ArgumentException">Provided unit symblo not valid</exception>
        protected void InitializeFrom(string unitSymbol)
        {
            int index = GetIndex(unitSymbol);
            if (index < 0)
            {
                throw new ArgumentException(String.Format("Unknown unit symbol - {0}", unitSymbol));
            }
            // Copies the row that matches the symbol. The stored symbol is the canonical entry
            // from Symbols, not the input spelling.
            factor = Factors[index];
            offset = Offsets[index];
            _unitSymbol = Symbols[index];
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            Unit other = obj as Unit;
            return this.Equals(other);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals. _unitSymbol must be set, otherwise this
            // throws.
            return _unitSymbol.GetHashCode() + digits.GetHashCode() + precision.GetHashCode();
        }

        #region IEquatable<Unit> Members

        /// <inheritdoc/>
        public bool Equals(Unit other)
        {
            if (other == null)
            {
                return false;
            }
            // Factor and offset are not compared; the symbol, digits and precision define
            // equality.
            return (precision == other.precision) && (digits == other.digits) && (_unitSymbol.Equals(other._unitSymbol));
        }

        #endregion
    }
}
