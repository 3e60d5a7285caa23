using System;
using Telbezo.Palplus.Base.Mathematics;
using System.Text;
using System.Globalization;

namespace Telbezo.Palplus.Base.Units
{
    /// <summary>
    /// Physical quantities defined by a numerical value and a unit of measurement.
    /// </summary>
    public struct Quantity : IEquatable<Quantity>, IComparable<Quantity>, IComparable, IFormattable
    {
        /// <summary>The value in SI units.</summary>
        private readonly double _value;

        /// <summary>The unit of the quantity.</summary>
        private readonly Unit _unit;

        /// <summary>
        /// An empty quantity.
        /// </summary>
        public static readonly Quantity Empty = new Quantity();


        /// <summary>
        /// Constructs a quantity from a unit specification.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="unit"/> is <c>null</c>.
        /// </exception>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Quantity(double value, Unit unit)
        {
            // Checked before any conversion because every later step calls members on unit.
            if (unit == null)
                throw new ArgumentNullException("unit");

            _unit = unit;

            // Only the SI value is stored, and ValueUnit converts it back on demand. Example: 5
            // with a factor of 0.001 stores 0.005.
            _value = unit.ConvertToSI(value);
            // Only compositions are simplified; plain units keep the instance that was passed in.
            if (_unit is UnitComposition)
                Simplify();
        }


        /// <summary>
        /// Constructs a quantity from a unit specification.
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="unit"/> is not a valid unit.
        /// </exception>
        public Quantity(double value, string unit)
          : this(value, UnitPool.GetUnit(unit))
        { }


        /// <summary>
        /// Parses the given string into a quantity.
        /// </summary>
        /// <exception cref="FormatException">
        /// <paramref name="quantityExpression"/> is an empty string.
        /// </exception>
        /// <exception cref="FormatException">
        /// <paramref name="quantityExpression"/> has no valid unit.
        /// </exception>
        public static Quantity Parse(string quantityExpression)
        {
            // seperate the numeric part from the unit
            StringBuilder valuePart = new StringBuilder();
            string valPart = null;
            string unitPart = null;
            bool isExponentPart = false;
            // Single pass over the text. The numeric prefix ends at the first letter, whitespace,
            // '%' or '°', except for an 'E' that starts an exponent.
            for (int pos = 0; pos < quantityExpression.Length; pos++)
            {
                char character = quantityExpression[pos];
                // An 'e' or 'E' counts as an exponent only if a digit follows, or a sign and then
                // a digit. So "1e-3 L" keeps "1e-3" as the number, while "5 ms" ends the number at
                // 'm'.
                if (!isExponentPart && Char.ToUpper(character) == 'E' && pos < quantityExpression.Length - 1)
                {
                    char nextChar = quantityExpression[pos + 1];
                    isExponentPart = Char.IsNumber(nextChar);
                    // This checks the sign-then-digit form only when at least two more characters
                    // follow the 'E'.
                    if (!isExponentPart && pos < quantityExpression.Length - 2)
                    {
                        char next2Char = quantityExpression[pos + 2];
                        isExponentPart = (nextChar == '+' && Char.IsNumber(next2Char)) || (nextChar == '-' && Char.IsNumber(next2Char));
                    }
                    if (isExponentPart)
                    {
                        valuePart.Append(character);
                        continue;
                    }
                }
                // Once valPart is set, every later character, including spaces, belongs to the
                // unit part.
                if (valPart == null)
                {
                    if (Char.IsLetter(character) ||
                        Char.IsWhiteSpace(character) ||
                        character == '%' ||                 // support for e.g. "%vol"
                        character == '°')					// support for °C
                    {
                        // The number is cut here and the current character becomes the first
                        // character of the unit.
                        valPart = valuePart.ToString().Trim();
                        valuePart = new StringBuilder();
                        valuePart.Append(character);
                        continue;
                    }
                }
                valuePart.Append(character);
            }
            // If no separator was ever found, valPart stays null and the whole text lands in
            // unitPart, so the number check below throws.
            unitPart = valuePart.ToString().Trim();

            if (string.IsNullOrEmpty(unitPart))
                throw new FormatException("Quantity has no valid Unit!");
            if (string.IsNullOrEmpty(valPart)) throw new FormatException("Quantity has invalid Number!");

            try
            {
                // Invariant culture with NumberStyles.Any: "1.5" parses the same on every machine,
                // and thousands separators are accepted too.
                double value = double.Parse(valPart, NumberStyles.Any, CultureInfo.InvariantCulture);
                return new Quantity(value, unitPart);
            }
            catch (UnitException exc)
            {
                // An unknown unit is reported as a FormatException, to match Parse's documented
                // contract.
                throw new FormatException(exc.Message);
            }
        }


        /// <summary>
        /// Converts a quantity to a different unit.
        /// </summary>
        /// <exception cref="UnitException">
        /// <para><paramref name="unit"/> is not a valid unit.</para>
        /// <para>-or-</para>
        /// <para>Unit <paramref name="unit"/> doesn't have a compatible dimension.</para>
        /// </exception>
        public Quantity ConvertTo(string unit)
        {
            if (unit == null)
                throw new ArgumentNullException("unit");

            if (String.IsNullOrEmpty(unit))
                throw new ArgumentException("unit cannot be empty");

            // Returns early when the unit already matches, which avoids a conversion round trip.
            if (this.Unit.Equals(unit))
                return this;

            Unit fromUnit = this.Unit;

            Unit toUnit = UnitPool.GetUnit(unit);
            if (toUnit == null)
            {
                throw new ArgumentException("The specified unit is not supported.");
            }

            if (!toUnit.IsUnitCompatible(fromUnit))
            {
                throw new ArgumentException("The specified unit is not compatible to the unit of this parameter.");
            }

            // Converts the SI value into the target unit's number, and the constructor then turns
            // it back to SI. Example: 0.005 in base with "mL" gives 5 mL.
            double siValueInToUnit = UnitPool.GetUnit(unit).ConvertFromSI(ValueSI);
            return new Quantity(siValueInToUnit, unit);
        }

        /// <summary>
        /// Returns this quantity multiplied by the factor minus 1.
        /// </summary>
        public Quantity Negate()
        {
            if (this.IsEmpty)
                return this;

            // Negation uses the displayed value, so any offset is reapplied by the constructor.
            // Example: for 20 °C the result is -20 °C, not the negated SI value.
            return new Quantity(-ValueUnit, this._unit);
        }

        /// <summary>
        /// Simplifys the quantity.
        /// </summary>
        public void Simplify()
        {
            UnitComposition composition = this.Unit as UnitComposition;
            if (composition != null)
            {
                // The initial factor is calculated before simplifying.
                composition.CalculateInitialFactor();
                composition.Simplify();
            }
        }

        /// <summary>
        /// Rounds this value to the given number of digits.
        /// </summary>
        public Quantity Round(int digits)
          => new Quantity(Math.Round(ValueUnit, digits), _unit);

        /// <summary>
        /// Rounds this value to the digit of the given unit.
        /// </summary>
        public Quantity Round(Unit unit)
        {
            // With the same symbol, the value is rounded in its own unit using that unit's
            // precision. Otherwise it is converted to unit first and rounded there, and the result
            // carries the new unit.
            if (Unit.UnitSymbol.Equals(unit.UnitSymbol))
                return Round(unit.Precision);
            double d = Math.Round(unit.ConvertFromSI(ValueSI), unit.Precision);
            return new Quantity(d, unit);
        }

        /// <summary>
        /// Rounds this value to the given number of digits.
        /// </summary>
        public Quantity Round(Unit unit, int digits)
        {
            // Same as Round(Unit), but the number of digits is given explicitly rather than taken
            // from the unit.
            if (Unit.UnitSymbol.Equals(unit.UnitSymbol))
                return Round(digits);
            double d = Math.Round(unit.ConvertFromSI(ValueSI), digits);
            return new Quantity(d, unit);
        }

        /// <summary>
        /// Rounds in SI units this value to the given number of digits.
        /// </summary>
        public Quantity RoundSI(int digits)
        {
            double si = _value;
            si = Math.Round(si, digits);
            // When _unit is null, as for Empty, the rounded SI value is used unchanged.
            return new Quantity(_unit?.ConvertFromSI(si) ?? si, _unit);
        }


        /// <summary>
        /// Bounds quantity to an inclusive range.
        /// </summary>
        public Quantity Bound(Quantity min, Quantity max)
        {
            // Applies the lower bound first and then the upper one. If min > max, the result is
            // max. An empty operand gives Empty.
            Quantity boundedValue = Max(this, min);
            boundedValue = Min(boundedValue, max);
            return boundedValue;
        }

        /// <summary>
        /// Bound quantity to an inclusive range specified in SI units
        /// </summary>
        /// <param name="siValueMin">minmum value in SI units</param>
        /// <param name="siValueMax">maximum value in SI units</param>
        /// <example>Quantity(100.0, TemperatureUnit.C); Quanitity.Bound(0.0, 100.0)</example>
        public Quantity Bound(double siValueMin, double siValueMax)
        {
            // Both bounds are SI values and are compared against ValueSI; the result keeps this
            // quantity's unit.
            Quantity boundedValue = Max(this, siValueMin);
            boundedValue = Min(boundedValue, siValueMax);
            return boundedValue;
        }

        /// <summary>
        /// Determines if this quantity is equal to the specified quantity.
        /// </summary>
        public bool Equals(Quantity other)
          => this == other;

        /// <summary>
        /// Determines if this quantity is equal to the specified object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is Quantity))
                return false;
            return this == (Quantity)obj;
        }

        /// <summary>
        /// Returns the hash code for this quantity.
        /// </summary>
        public override int GetHashCode()
          => _value.GetHashCode() + Unit.SIUnit.GetHashCode();

        /// <summary>
        /// Compares this instance with a specified object.
        /// </summary>
        public int CompareTo(object other)
        {
            // A null or non-Quantity object sorts before this one.
            if (other == null || !(other is Quantity))
                return 1;

            return CompareTo((Quantity)other);
        }

        /// <summary>
        /// Compares this quantity with the specified quantity.
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="other"/> isn't compatible with this <see cref="Quantity"/>.
        /// </exception>
        public int CompareTo(Quantity other)
        {
            // Unlike the comparison operators, this compares exactly, without Machine's tolerance,
            // and throws on incompatible units.
            AssertUnitsCompatible(this, other, "Quantity.CompareTo()");
            return this.ValueSI.CompareTo(other.ValueSI);
        }

        /// <summary>
        /// Formats the value of this quantity to its equivalent string representation.
        /// </summary>
        public override string ToString()
          => ToString(String.Empty, CultureInfo.InvariantCulture);

        /// <summary>
        /// Formats the value of this quantity to its equivalent string representation using the given format and culture-specific format information.
        /// </summary>
        /// <exception cref="FormatException">
        /// <paramref name="format"/> is invalid.
        /// </exception>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Without a format string, the value uses the provider's default number format.
            if (string.IsNullOrEmpty(format))
                return Unit.ConvertFromSI(_value).ToString(formatProvider) + " " + Unit.UnitSymbol;

            return Unit.ConvertFromSI(_value).ToString(format, formatProvider) + " " + Unit.UnitSymbol;
        }

        /// <summary>
        /// Gets the unit type. Depending on this type is the possibility to use
        /// the velues of this parameter with others.
        /// </summary>
        public Unit Unit
        {
            // A default(Quantity) has no unit, so it reports NoUnit rather than null.
            get { return _unit ?? UnitPool.NoUnit; }
        }


        /// <summary>
        /// Get the value in the units defined in UnitType.
        /// </summary>
        public double ValueUnit
        {
            get { return Unit.ConvertFromSI(_value); }
        }


        /// <summary>
        /// Gets the value in SI representation.
        /// </summary>
        public double ValueSI
        {
            get { return _value; }
        }

        /// <summary>
        /// Calculates the absolute value.
        /// </summary>
        public Quantity Abs
        {
            get
            {
                // Zero and negative values go through Negate, so zero comes out as -0.0 in its
                // unit.
                if (ValueSI > 0)
                    return this;
                else
                    return Negate();
            }
        }

        /// <summary>
        /// Determines if the value is zero (considering the precision).
        /// </summary>
        public bool IsZero()
        {
            // The tolerance scales with the unit's precision. Example: precision 2 gives 1e-5. The
            // check is made on the SI value.
            double min = Math.Pow(10, -(Unit.Precision + 3));
            return Math.Abs(_value - 0) < min;
        }

        /// <summary>
        /// Gets the value as a double precision floating point number in the 
        /// specified <see cref="Unit"/>.
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="unit"/> is not compatible with the unit of this 
        /// <see cref="Quantity"/>.
        /// </exception>
        public double ValueIn(string unit)
        {
            return ValueIn(UnitPool.GetUnit(unit));
        }


        /// <summary>
        /// Gets the value as a double  precision floating point number in the specified <see cref="Unit"/>.
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="unit"/> is not compatible with the unit of this 
        /// <see cref="Quantity"/>.
        /// </exception>
        public double ValueIn(Unit unit)
        {
            AssertUnitsCompatible(this.Unit, unit, "Quantity.ValueIn()");
            return unit.ConvertFromSI(_value);
        }


        /// <summary>
        /// Determines if this quantitiy is empty.
        /// </summary>
        public bool IsEmpty
        {
            // Empty needs both a zero value and no unit. A real zero with a unit is not empty.
            get { return this.IsZero() && _unit == null; }
        }


        /// <summary>
        /// Represents the addition operator (a + b).
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static Quantity operator +(Quantity op1, Quantity op2)
        {
            // An empty operand makes the result Empty instead of throwing.
            if (op1.IsEmpty || op2.IsEmpty)
                return Quantity.Empty;

            AssertUnitsCompatible(op1, op2, "Quantity.operator +");
            // Non-temperature sums are built in the SI unit of op1, so the result is expressed in
            // SI.
            if (!(op1.Unit is UnitTemperature) && !(op1.Unit is UnitTemperatureDifference))
            {
                return new Quantity(op1._value + op2._value, op1._unit.SIUnit);
            }
            else if ((op1.Unit is UnitTemperatureDifference) && (op2.Unit is UnitTemperatureDifference))
            {
                // The sum of two temperature differences stays a difference, "dK". Any other
                // temperature sum is an absolute value in "K".
                return new Quantity(op1._value + op2._value, "dK");
            }
            return new Quantity(op1._value + op2._value, "K");
        }


        /// <summary>
        /// Represents the subtraction operator (a - b).
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static Quantity operator -(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return Quantity.Empty;

            AssertUnitsCompatible(op1, op2, "Quantity.operator -");
            // Subtraction follows the temperature rules of addition, except that the difference of
            // two absolute temperatures is a temperature difference, "dK".
            if (!(op1.Unit is UnitTemperature) && !(op1.Unit is UnitTemperatureDifference))
            {
                return new Quantity(op1._value - op2._value, op1._unit.SIUnit);
            }
            else if (((op1.Unit is UnitTemperatureDifference) && (op2.Unit is UnitTemperatureDifference)) ||
                     (!(op1.Unit is UnitTemperatureDifference) && !(op2.Unit is UnitTemperatureDifference)))
            {
                return new Quantity(op1._value - op2._value, "dK");
            }
            return new Quantity(op1._value - op2._value, "K");
        }


        /// <summary>
        /// Represents the negate operator (-a).
        /// </summary>
        public static Quantity operator -(Quantity op)
        {
            return op.Negate();
        }


        /// <summary>
        /// Represents the multiplication operator (a * b).
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static Quantity operator *(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return Quantity.Empty;

            // The product unit is composed and simplified, then looked up again by its symbol so
            // that a pooled unit is used. The SI values multiply directly.
            UnitComposition unit = new UnitComposition(true);
            unit.AddToMultiplierUnits(op1.Unit);
            unit.AddToMultiplierUnits(op2.Unit);
            unit.Simplify();
            return new Quantity(op1._value * op2._value, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the multiplication operator (a * b).
        /// </summary>
        public static Quantity operator *(double op1, Quantity op2)
        {
            // A scalar factor leaves the unit unchanged apart from simplification. Scalar
            // overloads skip the empty check.
            UnitComposition unit = new UnitComposition(true);
            unit.AddToMultiplierUnits(op2.Unit);
            unit.Simplify();
            return new Quantity(op1 * op2._value, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the multiplication operator (a * b).
        /// </summary>
        public static Quantity operator *(Quantity op1, double op2)
        {
            UnitComposition unit = new UnitComposition(true);
            unit.AddToMultiplierUnits(op1.Unit);
            unit.Simplify();
            return new Quantity(op1._value * op2, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the division operator (a / b).
        /// </summary>
        /// <exception cref="UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static Quantity operator /(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return Quantity.Empty;

            // op2's unit goes into the divisor. A zero op2 gives infinity or NaN rather than an
            // exception.
            UnitComposition unit = new UnitComposition(true);
            unit.AddToMultiplierUnits(op1.Unit);
            unit.AddToDivisorUnits(op2.Unit);
            unit.Simplify();
            return new Quantity(op1._value / op2._value, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the division operator (a / b).
        /// 
        /// </summary>
        public static Quantity operator /(double op1, Quantity op2)
        {
            UnitComposition unit = new UnitComposition(true);
            unit.AddToDivisorUnits(op2.Unit);
            unit.Simplify();
            return new Quantity(op1 / op2._value, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the division operator (a / b).
        /// 
        /// </summary>
        public static Quantity operator /(Quantity op1, double op2)
        {
            UnitComposition unit = new UnitComposition(true);
            unit.AddToMultiplierUnits(op1.Unit);
            unit.Simplify();
            return new Quantity(op1._value / op2, UnitPool.GetUnit(unit.UnitSymbol));
        }


        /// <summary>
        /// Represents the power operator.
        /// </summary>
        public static Quantity operator ^(Quantity op1, int exp2)
        {
            Quantity value = op1;
            // Repeated multiplication: exp2 = 3 gives op1*op1*op1. Any exp2 below 2 returns op1
            // unchanged, including 0 and negative values.
            for (int i = 1; i < exp2; i++)
            {
                value *= op1;
            }
            return value;
        }


        /// <summary>
        /// Represents the equal operator (a == b).
        /// </summary>
        public static bool operator ==(Quantity op1, Quantity op2)
        {
            // Empty is never equal to anything, including Empty itself. The non-short-circuit |
            // evaluates both sides.
            if (op1.IsEmpty | op2.IsEmpty)
                return false;

            if (op1._unit.IsUnitCompatible(op2._unit))
            {
                // Compares with Machine's tolerance on SI values rather than exact equality.
                if (Machine.Equal(op1._value, op2._value))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Representes the inequal operator (a != b).
        /// </summary>
        public static bool operator !=(Quantity op1, Quantity op2)
        {
            return !(op1 == op2);
        }


        /// <summary>
        /// Representes the greater-than operator (a > b).
        /// </summary>
        /// <exception cref="Units.UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static bool operator >(Quantity op1, Quantity op2)
        {
            // An empty operand makes every comparison false instead of throwing.
            if (op1.IsEmpty || op2.IsEmpty)
                return false;

            AssertUnitsCompatible(op1, op2, "Quantity.operator >");
            return Machine.GreaterThan(op1.ValueSI, op2.ValueSI);
        }


        /// <summary>
        /// Representes the greater-than or equal operator (a >= b).
        /// </summary>
        /// <exception cref="Units.UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static bool operator >=(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return false;

            AssertUnitsCompatible(op1, op2, "Quantity.operator >=");
            return Machine.GreaterThanOrEqual(op1.ValueSI, op2.ValueSI);
        }


        /// <summary>
        /// Representes the less-than operator (a &lt; b).
        /// </summary>
        /// <exception cref="Units.UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static bool operator <(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return false;

            AssertUnitsCompatible(op1, op2, "Quantity.operator <");
            return Machine.LessThan(op1.ValueSI, op2.ValueSI);
        }


        /// <summary>
        /// Representes the less-than or equal operator (a &lt;= b).
        /// </summary>
        /// <exception cref="Units.UnitException">
        /// <paramref name="op1"/> is not compatible to <paramref name="op2"/>.
        /// </exception>
        public static bool operator <=(Quantity op1, Quantity op2)
        {
            if (op1.IsEmpty || op2.IsEmpty)
                return false;

            AssertUnitsCompatible(op1, op2, "Quantity.operator <=");
            return Machine.LessThanOrEqual(op1.ValueSI, op2.ValueSI);
        }


        /// <summary>
        /// Defines an explicit conversion of a quantity to a <c>double</c> value.
        /// </summary>
        public static explicit operator double(Quantity quantity)
        {
            // Yields the SI value, not the value in the quantity's unit.
            return quantity._value;
        }


        /// <summary>
        /// Returns the greater of two quantities.
        /// </summary>
        /// <exception cref="UnitException">
        /// Quantities <paramref name="a"/> and <paramref name="b"/> are incompatible.
        /// </exception>
        public static Quantity Max(Quantity a, Quantity b)
        {
            if (a.IsEmpty || b.IsEmpty)
                return Quantity.Empty;

            AssertUnitsCompatible(a, b, "Quantity.Max()");
            // When the two are equal, b is returned.
            return a > b ? a : b;
        }


        /// <summary>
        /// Returns the greater of two quantities.
        /// </summary>
        /// <exception cref="UnitException">
        /// Quantities <paramref name="quantity"/> and <paramref name="siValue"/> are incompatible.
        /// </exception>
        public static Quantity Max(Quantity quantity, double siValue)
        {
            if (quantity.IsEmpty)
                return Quantity.Empty;

            Unit unit = quantity.Unit;
            // Returns siValue expressed in the quantity's own unit when it is the larger. No
            // compatibility check is made here.
            if (quantity.ValueSI > siValue)
            {
                return quantity;
            }
            else
            {
                return new Quantity(unit.ConvertFromSI(siValue), unit);
            }
        }


        /// <summary>
        /// Returns the smaller of two quantities.
        /// </summary>
        /// <exception cref="UnitException">
        /// Quantities <paramref name="a"/> and <paramref name="b"/> are incompatible.
        /// </exception>
        public static Quantity Min(Quantity a, Quantity b)
        {
            if (a.IsEmpty || b.IsEmpty)
                return Quantity.Empty;

            AssertUnitsCompatible(a, b, "Quantity.Min()");
            return a < b ? a : b;
        }


        /// <summary>
        /// Returns the smaller of two quantities.
        /// </summary>
        /// <exception cref="UnitException">
        /// Quantities <paramref name="quantity"/> and <paramref name="siValue"/> are incompatible.
        /// </exception>
        public static Quantity Min(Quantity quantity, double siValue)
        {
            if (quantity.IsEmpty)
                return Quantity.Empty;

            Unit unit = quantity.Unit;
            // Mirrors Max: returns siValue in the quantity's unit when it is the smaller.
            if (quantity.ValueSI < siValue)
            {
                return quantity;
            }
            else
            {
                return new Quantity(unit.ConvertFromSI(siValue), unit);
            }
        }


        /// <summary>
        /// Asserts that units of quantities are compatible.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="a"/> or <paramref name="b"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="UnitException">
        /// <paramref name="a"/> is not compatible to <paramref name="b"/>.
        /// </exception>
        private static void AssertUnitsCompatible(Quantity a, Quantity b, string caller)
        {
            AssertUnitsCompatible(a.Unit, b.Unit, caller);
        }


        /// <summary>
        /// Asserts that units are compatible.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="a"/> or <paramref name="b"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="UnitException">
        /// <paramref name="a"/> is not compatible to <paramref name="b"/>.
        /// </exception>
        private static void AssertUnitsCompatible(Unit a, Unit b, string caller)
        {
            if (a == null)
                throw new ArgumentNullException("a");
            if (b == null)
                throw new ArgumentNullException("b");

            if (!a.IsUnitCompatible(b))
            {
                throw new UnitException(String.Format("{0}: Units are not compatible: {1} <> {2}.", caller, a.UnitSymbol, b.UnitSymbol));
            }
        }
    }


    /// <summary>
    /// Extension methods for physical quantities.
    /// </summary>
    public static class QuantityExtension
    {
        /// <summary>
        /// The time unit (seconds) used to check for time quantities.
        /// </summary>
        static readonly Unit TimeUnit = UnitPool.GetUnit("s");

        /// <summary>
        /// Returns the the smaller quantity (in terms of absolute values) for positive values,
        /// and the larger quantity if both are negative values.
        /// </summary>
        /// <exception cref="UnitException">
        /// Quantities <paramref name="quantity"/> and <paramref name="other"/> are incompatible.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Both values must have the same sign, positive or negative.
        /// </exception>
        public static Quantity AbsMin(this Quantity quantity, Quantity other)
        {
            if (quantity.IsEmpty || other.IsEmpty)
                return Quantity.Empty;

            if (!quantity.Unit.IsUnitCompatible(other.Unit))
                throw new UnitException("Units are incompatible");
            // Zero counts as both positive and negative, so a zero pairs with either sign. The
            // quantity closer to zero is returned.
            if (quantity.ValueSI >= 0 && other.ValueSI >= 0)
            {
                return quantity.ValueSI <= other.ValueSI
                  ? quantity
                  : other;
            }
            else if (quantity.ValueSI <= 0 && other.ValueSI <= 0)
            {
                return quantity.ValueSI <= other.ValueSI
                  ? other
                  : quantity;
            }
            // Reached only when one value is strictly positive and the other strictly negative.
            throw new ArgumentException("Both values must be positive or negative but not mixed");
        }


        /// <summary>
        /// Converts a time quantity to milliseconds.
        /// </summary>
        public static int ToMilliseconds(this Quantity quantity)
        {
            if (!quantity.Unit.IsUnitCompatible(TimeUnit))
            {
                throw new ArgumentException(String.Format("Quantity {0} has not a time unit", quantity), "quantity");
            }

            // Rounds the seconds to the nearest millisecond. Example: 1.2345 s gives 1235 ms.
            // Casting to int overflows beyond about 24.8 days.
            return (int)Math.Round(quantity.ValueSI * 1000.0);
        }
    }
}
