using System;
using System.Runtime.Serialization;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Entities {

	/// <summary>
	/// PalPlus Integration wrapper for Quantity
	/// Integrating Quantity into PalPlus Driver doesn't required to add extra assemblies
	/// </summary>
	[DataContract]
	public class Quantity {
		/// <summary>
		/// Used only when deserialized text cannot be read as a quantity or as a number.
		/// </summary>
		private static readonly Logger logger = LogManager.GetLogger(typeof(Quantity).FullName);
		/// <summary>
		/// DataContractSerializer does not run constructors or field initializers, so on
		/// deserialization this field is assigned only by the DataContractSerializableXmlValue
		/// setter.
		/// </summary>
		private Telbezo.Palplus.Base.Units.Quantity _quantityObject;

        /// <summary>
        /// Gets the inner quantity object
        /// </summary>
        /// <remarks>Use this to work with an API object</remarks>
        internal Telbezo.Palplus.Base.Units.Quantity QuantityObject {
			get {
                return _quantityObject;
			}
		}

        /// <summary>
        /// Initializes a new instance of the PalPlus Integration <see cref="Quantity"/> class
        /// </summary>
        /// <param name="value">Quantity object to wrap</param>
        internal Quantity(Telbezo.Palplus.Base.Units.Quantity value) {
            // The given object is wrapped as is, not copied. If it is null, every later member
            // access throws.
            _quantityObject = value;
        }

        /// <summary>
        /// Initializes the quantity Class and sets the the unitless value to the double value block.
        /// </summary>
        /// <param name="value"></param>
        public Quantity(double value) {
            // A plain number is wrapped with NoUnit. The same rule is used for bare numbers during
            // deserialization.
            this._quantityObject = new Telbezo.Palplus.Base.Units.Quantity(value, Telbezo.Palplus.Base.Units.UnitPool.NoUnit);
        }

        /// <summary>
        /// Initializes a new instance of the PalPlus Integration <see cref="Quantity"/> class
        /// </summary>
        /// <param name="value">Quantity object to wrap</param>
        public Quantity(Quantity value) {
            // The copy is rebuilt from the source's value and unit symbol, so it gets its own
            // inner object in the same unit. A null argument throws NullReferenceException.
            this._quantityObject = new Telbezo.Palplus.Base.Units.Quantity(value.Value, value.Unit);
        }

        /// <summary>
        ///     Initializes a new instance of the PalPlus Integration <see cref="Quantity" /> class.
        /// </summary>
        /// <param name="value">Value of the quantity</param>
        /// <param name="unit">Unit for the quantity</param>
        public Quantity( double value, string unit ) {
			_quantityObject = new Telbezo.Palplus.Base.Units.Quantity(value, unit);
		}

        /// <summary>
        ///     Gets the value of the quantity in the quantity's current unit
        /// </summary>
        public double Value {
			get {
				return QuantityObject.ValueUnit;
			}
		}

        /// <summary>
        ///     Gets the value of the quantity in SI base units
        /// </summary>
        public double ValueSI {
			get {
				return QuantityObject.ValueSI;
			}
		}

        /// <summary>
        ///     Unit of the quantity.
        /// </summary>
        public string Unit {
			get {
				return QuantityObject.Unit.UnitSymbol;
			}
		}

        /// <summary>
        ///     Gets the unit of the value in SI base units
        /// </summary>
        public string UnitSI {
			get {
				return QuantityObject.Unit.SIUnitSymbol;
			}
		}

        /// <summary>
        /// Indicates whether a unit symbol is supported for this parameter.
        /// </summary>
        /// <param name="unitSymbol">Unit symbol</param>
        /// <returns><code>True</code> if the parameter supports the given unit symbol or if the unit is SI, else <code>false</code></returns>
        public bool SupportsUnitSymbol(string unitSymbol) {
            return this.QuantityObject.Unit.SupportsUnitSymbol(unitSymbol);
        }     

        /// <summary>
        ///     Converts the value from one unit to another compatible unit
        /// </summary>
        /// <param name="unit">Target unit to convert to</param>
        /// <returns>A new <see cref="Quantity" />object with the same value and target unit</returns>
        public Quantity ConvertTo( string unit ) {
			if ( unit == null ) {
				throw new ArgumentNullException( "unit" );
			}
			// Only the empty string can reach this check, because null was rejected above.
			if ( string.IsNullOrEmpty( unit ) ) {
				throw new ArgumentException( "unit cannot be empty" );
			}
            // The unit check is an ordinal, case-sensitive string comparison. When it matches,
            // this same instance is returned rather than a new one.
            if (this.Unit.Equals(unit)) {
                return this;
            }

			return new Quantity(this.QuantityObject.ConvertTo(unit));
		}

		/// <summary>
		///  Converts the quantity to a TimeSpan object
		/// </summary>
		/// <exception cref="UnitConversionException">Thrown when the quantity cannot be converted to seconds</exception>
        /// <returns><see cref="TimeSpan"/> object corresponding to the quantity</returns>
        public TimeSpan ToTimeSpan() {
			// ConvertTo returns a Quantity, and the cast goes through the implicit double
			// operator, which yields the value in the current unit. After conversion that unit is
			// seconds, so 2 min becomes 120 and then a TimeSpan of 00:02:00.
			return TimeSpan.FromSeconds( ( double )ConvertTo("s") );
		}

		#region Equals/GetHashCode/ToString operators

		/// <summary>
		/// Returns a string that represents the Quantity.        
		/// </summary>
		/// <returns>Quantity in SI format</returns>
		public override string ToString() {
			// Also used as the serialized text, so a change in this format changes stored data and
			// must stay parseable by the setter below.
			return this.QuantityObject.ToString();
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object</param>
		/// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
		public override bool Equals( object obj ) {
			if ( obj == null ) {
				return false;
			}
			// Different Type
			if ( !( obj is Quantity ) ) {
				return false;
			}

			var op = ( Quantity )obj;
			return this.QuantityObject.Equals( op.QuantityObject );
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode() {
			// Delegates to the same object as Equals, which keeps equal instances hashing alike.
			return this.QuantityObject.GetHashCode();
		}

		#endregion

		#region Serialization

		/// <summary>
		/// This private string is the only data member, so the serialized form is whatever the
		/// inner ToString produces and the setter must be able to parse it back.
		/// </summary>
		[DataMember]
		private string DataContractSerializableXmlValue {
			get {
                return this.QuantityObject.ToString();
			}
            set {
                try {
                    // Only FormatException is caught. Any other exception from Parse propagates
                    // out of deserialization.
                    this._quantityObject = Telbezo.Palplus.Base.Units.Quantity.Parse(value);
                    return;
                }
                catch (FormatException ex) {
                    double onlyValue = 0;
                    // A bare number is taken as a unitless quantity. Double.TryParse uses the
                    // current culture, so "12.5" and "12,5" are read according to the running
                    // machine's settings.
                    if (Double.TryParse(value, out onlyValue)) { // try to parse without unit
                        this._quantityObject = new Telbezo.Palplus.Base.Units.Quantity(onlyValue, Telbezo.Palplus.Base.Units.UnitPool.NoUnit);
                    }
                    else {
                        // Unreadable text becomes the Empty quantity and is only logged, so
                        // deserialization of the surrounding object still succeeds.
                        this._quantityObject = Telbezo.Palplus.Base.Units.Quantity.Empty;
                        logger.Error("Cannot parse " + value + " for deserializing the value! " + ex.Message);
                    }
                }
			}
		}
		

		#endregion

		#region Operators

		/// <summary>
		/// The equals operator
		/// </summary>
		/// <param name="op1">First operand</param>
		/// <param name="op2">Second operand</param>
		/// <returns>True if the operands are equal, false if not</returns>
		public static bool operator ==( Quantity op1, Quantity op2 ) {
            // The casts to object avoid calling this operator recursively. Two nulls compare
            // equal, and a null compares unequal to any non-null quantity.
            if ((object)op1 == null) {
                // two nulls are equal
                if ((object)op2 == null) {
                    return true;
                }
                else {
                    return false;
                }
            }

            // Equality is left entirely to the inner object, so whether values in different units
            // compare equal depends on its Equals.
            return op1.Equals(op2);
		}

		/// <summary>
		/// The not-equals operator
		/// </summary>
		/// <param name="op1">First operand</param>
		/// <param name="op2">Second operand</param>
		/// <returns>True if the operands are not equal, false if they are equal</returns>
		public static bool operator !=( Quantity op1, Quantity op2 ) {
			// Defined through == so that null handling is identical for both operators.
			return !( op1 == op2 );
		}

		/// <summary>
		/// The cast operator for the value in the quantity's current unit
		/// </summary>
		/// <param name="quantity">Quantity object to wrap</param>
		/// <returns>Double value in the quantity's current unit</returns>
		public static implicit operator double( Quantity quantity ) {
			// This returns the value in the current unit, not in SI. For example, 1 km casts to
			// 1.0, not 1000. A null quantity throws NullReferenceException here.
			return quantity.Value;
		}

        /// <summary>
        /// Overloads the "+" (binary addition) operator.
        /// All operands should be in the same unit dimension
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <exception cref="UnitConversionException">Thrown when unit conversion is not possible</exception>
        /// <returns>A new <see cref="Quantity"/> obeject whose value is the sum of the two operands</returns>
        public static Quantity operator +( Quantity op1, Quantity op2 ) {
            // This comparison uses the overloaded ==, which handles null without recursing.
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

			return new Quantity(op1.QuantityObject + op2.QuantityObject);
		}

        /// <summary>
        /// Adds a value to the given quantity. 
        /// The result is based upon the quantity unit
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static Quantity operator +(Quantity op1, double op2) {
            if (op1 == null) throw new ArgumentNullException("op1");

            // The plain number is taken in op1's unit, so 5 km + 2 adds 2 km. The unit of the
            // result is decided by the inner addition.
            return new Quantity(op1.QuantityObject + new Telbezo.Palplus.Base.Units.Quantity(op2, op1.Unit));
        }                

        /// <summary>
        /// Overloads the "-" (binary subtraction) operator.
        /// All operands should be in the same unit dimension
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <exception cref="UnitConversionException">Thrown when unit conversion is not possible</exception>
        /// <returns>A new <see cref="Quantity"/> obeject whose value is the substraction of the two operands</returns>
        public static Quantity operator -( Quantity op1, Quantity op2 ) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

			return new Quantity(op1.QuantityObject - op2.QuantityObject);
		}

        /// <summary>
        /// Subtraction a value from the given quantity .
        /// The result is based upon the quantity unit
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static Quantity operator -(Quantity op1, double op2) {
            if (op1 == null) throw new ArgumentNullException("op1");

            // As with addition, the number is taken in op1's unit. For example, 5 km - 2 subtracts
            // 2 km.
            return new Quantity(op1.QuantityObject - new Telbezo.Palplus.Base.Units.Quantity(op2, op1.Unit));
        }

        /// <summary>
        /// Overloads the "-" (unary subtraction) operator
        /// </summary>
        /// <param name="op">Operand</param>
        /// <exception cref="UnitConversionException">Thrown when unit conversion is not possible</exception>   
        /// <returns>A new <see cref="Quantity"/> object with opposite value</returns>
        public static Quantity operator -(Quantity op) {
            if (op == null) throw new ArgumentNullException("op");

            return new Quantity(op.QuantityObject.Negate());
        }

        /// <summary>
        /// Multiplies two quantity values
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <exception cref="UnitConversionException">Thrown when a conversion operation is failed</exception>
        /// <returns>A new <see cref="Quantity"/> object representing the multiplication of the given operands</returns>
        public static Quantity operator *(Quantity op1, Quantity op2) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return new Quantity(op1.QuantityObject * op2.QuantityObject);
		}

		/// <summary>
        /// Scales a quantity by a factor        
		/// </summary>
        /// <param name="op1">Operand to scale given as <see cref="double"/> value</param>
        /// <param name="op2">Operand to scale given as <see cref="Quantity"/> value</param>
        /// <returns>A new <see cref="Quantity"/> object representing the multiplication of the given operands</returns>        
        public static Quantity operator *(double op1, Quantity op2) {
            if (op2 == null) throw new ArgumentNullException("op2");

            return new Quantity(op1 * op2.QuantityObject);
		}

        /// <summary>
        /// Scales a quantity by a factor        
        /// </summary>
        /// <param name="op1">Operand to scale given as <see cref="Quantity"/> value</param>
        /// <param name="op2">Operand to scale given as <see cref="double"/> value</param>
        /// <returns>A new <see cref="Quantity"/> object representing the multiplication of the given operands</returns>        
        public static Quantity operator *(Quantity op1, double op2) {
            if (op1 == null) throw new ArgumentNullException("op1");

            return new Quantity(op1.QuantityObject * op2);
        }

        /// <summary>
        /// Devides two quantities
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <exception cref="System.DivideByZeroException">Thrown when the denominator of the operation is logically false (such as Wh / W)</exception>
        /// <exception cref="UnitConversionException">Thrown when the conversion is not possible due to base quantity values</exception>
        public static Quantity operator /(Quantity op1, Quantity op2) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return new Quantity(op1.QuantityObject / op2.QuantityObject);
        }

        /// <summary>
        /// Devides a double value by a quantity value
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <exception cref="System.DivideByZeroException">Thrown when the denominator of the operation is logically false (such as Wh / W)</exception>
        /// <exception cref="UnitConversionException">Thrown when the conversion is not possible due to base quantity values</exception>
        public static Quantity operator /(double op1, Quantity op2) {
            if (op2 == null) throw new ArgumentNullException("op2");

            // There is no zero check on this path, so a zero quantity is left to the inner
            // division.
            return new Quantity(op1 / op2.QuantityObject);
        }

        /// <summary>
        /// Devides a quantity from double value.
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        public static Quantity operator /(Quantity op1, double op2) {
            if (op1 == null) throw new ArgumentNullException("op1");
            // A zero divisor is rejected here, before the inner division is reached. Also, -0.0
            // equals 0 and is rejected too, while NaN passes through.
            if (op2 == 0) throw new DivideByZeroException("op2");

            return new Quantity(op1.QuantityObject / op2);
        }
        

        /// <summary>
        ///     Power operator
        /// </summary>
        /// <param name="op1">Operand of which power is needed</param>
        /// <param name="exp2">Exponent</param>
        /// <returns>A <see cref="Quantity" /> object Representing the power of given exponent</returns>
        public static Quantity operator ^( Quantity op1, int exp2 ) {
            if (op1 == null) throw new ArgumentNullException("op1");

            // In C#, ^ keeps XOR precedence, which is lower than arithmetic and comparison. So q ^
            // 2 + 1 parses as q ^ (2 + 1); use parentheses around the power.
            return new Quantity(op1.QuantityObject ^ exp2);
        }

        /// <summary>
        /// Comparison Operator for two quantity values
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static bool operator >( Quantity op1, Quantity op2 ) {
            // Ordering comparisons throw on null instead of returning false, unlike == and !=.
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return op1.QuantityObject > op2.QuantityObject;
        }

        /// <summary>
        /// Comparison Operator  for two quantity values
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static bool operator >=( Quantity op1, Quantity op2 ) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return op1.QuantityObject >= op2.QuantityObject;
        }

        /// <summary>
        /// Comparison Operator for two quantity values
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static bool operator <( Quantity op1, Quantity op2 ) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return op1.QuantityObject < op2.QuantityObject;
        }

        /// <summary>
        /// Comparison Operator for two quantity values
        /// </summary>
        /// <param name="op1">First operand</param>
        /// <param name="op2">Second operand</param>
        /// <returns></returns>
        public static bool operator <=( Quantity op1, Quantity op2 ) {
            if (op1 == null) throw new ArgumentNullException("op1");
            if (op2 == null) throw new ArgumentNullException("op2");

            return op1.QuantityObject <= op2.QuantityObject;
        }

        #endregion Operators

        #region static methods

        /// <summary>
        /// Converts the string representation of a quantity expression to a <see cref="Quantity"/> object
        /// </summary>
        /// <param name="quantityExpression">Quantity expression to be parsed</param>
        /// <exception cref="ArgumentException">Thrown when a quantity expression is not valid</exception>
        /// <exception cref="UnitConversionException">Thrown when an internal unit cnoversion is not possible</exception>
        /// <exception cref="FormatException">Thrown when the input string is not a valid quantity expression</exception>
        /// <returns><see cref="Quantity"/> object represented by the given quantity expression string</returns>
		public static Quantity Parse( string quantityExpression ) {
            return new Quantity(Telbezo.Palplus.Base.Units.Quantity.Parse(quantityExpression));
        }

        /// <summary>
        /// Converts the string representation of a quantity expression to a <see cref="Quantity"/> object
        /// and indicates whether the conversion has succeded
        /// </summary>
        /// <param name="quantityExpression">Quantity expression to be parsed</param>
        /// <param name="quantity">If convertion is successful, this variable holds a <see cref="Quantity"/> object representing the input expression</param>
        /// <returns>True when input expression is valid, False in otherwise</returns>
		public static bool TryParse( string quantityExpression, out Quantity quantity ) {
            // An out parameter must be assigned on every path, so null is what callers see on
            // failure.
            quantity = null;

			try {
				quantity = Quantity.Parse(quantityExpression);
				return true;
			}
			catch ( FormatException ) {
				return false;
			}
			catch ( Exception ) {
				// Argument and unit conversion errors from the parser also mean the expression is not valid.
				return false;
			}
		}

		#endregion static methods		
	}
}
