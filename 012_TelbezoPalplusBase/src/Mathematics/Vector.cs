using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.Mathematics
{
    /// <summary>
    /// Defines a vector in 3-space, which can potentially have promiscuous units.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    public struct Vector : IEquatable<Vector>, IComparable<Vector>, IComparable, IXmlSerializable
    {
        /// <summary>
        /// Returns the normalized negative X unit vector, equal to new Vector(-1.0, 0.0, 0.0).
        /// </summary>
        public static readonly Vector NegativeUnitX = new Vector(-1.0, 0.0, 0.0);
        /// <summary>
        /// Returns the normalized negative Y unit vector, equal to new Vector(0.0, -1.0, 0.0).
        /// </summary>
        public static readonly Vector NegativeUnitY = new Vector(0.0, -1.0, 0.0);
        /// <summary>
        /// Returns the normalized negative Z unit vector, equal to new Vector(0.0, 0.0, -1.0).
        /// </summary>
        public static readonly Vector NegativeUnitZ = new Vector(0.0, 0.0, -1.0);
        /// <summary>
        /// Returns the normalized X unit vector, equal to new Vector(1.0, 0.0, 0.0).
        /// </summary>
        public static readonly Vector VersorX = new Vector(1.0, 0.0, 0.0);
        /// <summary>
        /// Returns the normalized Y unit vector, equal to new Vector(0.0, 1.0, 0.0).
        /// </summary>
        public static readonly Vector VersorY = new Vector(0.0, 1.0, 0.0);
        /// <summary>
        /// Returns the normalized Z unit vector, equal to new Vector(0.0, 0.0, 1.0).
        /// </summary>
        public static readonly Vector VersorZ = new Vector(0.0, 0.0, 1.0);
        /// <summary>
        /// Returns the zero vector, equal to new Vector(0.0, 0.0, 0.0).
        /// </summary>
        public static readonly Vector Zero = new Vector(0.0, 0.0, 0.0);

        /// <summary>
        /// The unit fields are null only in default(Vector) or when null units are passed in. The
        /// Unit, UnitX, UnitY and UnitZ getters map null to NoUnit. _unit is null whenever the
        /// three axis units differ. X, Y and Z themselves are always held in SI.
        /// </summary>
        private Unit _unit;
        private Unit _unitX;
        private Unit _unitY;
        private Unit _unitZ;

        /// <summary>
        /// Initializes a new vector using SI units.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        public Vector(double x, double y, double z)
            : this()
        {
            // These values are stored as given, without conversion, and all four unit fields point
            // at NoUnit.
            X = x;
            Y = y;
            Z = z;
            _unit = UnitPool.NoUnit;
            _unitX = _unit;
            _unitY = _unit;
            _unitZ = _unit;
        }

        /// <summary>
        /// Initializes a new vector using promiscuous units.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        /// <param name="unitX">Units of x component of vector</param>
        /// <param name="unitY">Units of y component of vector</param>
        /// <param name="unitZ">Units of z component of vector</param>
        public Vector(double x, double y, double z, Unit unitX, Unit unitY, Unit unitZ)
            : this()
        {
            // Components are stored in SI at construction, and the given units are kept only for
            // converting back in QuantityX and ToString.
            X = unitX.ConvertToSI(x);
            Y = unitY.ConvertToSI(y);
            Z = unitZ.ConvertToSI(z);
            _unitX = unitX;
            _unitY = unitY;
            _unitZ = unitZ;
            // _unit is set only when all three units are equal. Otherwise it stays null and Unit
            // reports NoUnit.
            _unit = Equals(unitX, unitY) && Equals(unitY, unitZ) ? unitX : null;
        }

        /// <summary>
        /// Initializes a new vector using promiscuous units.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        /// <param name="unitSymbolX">Unit symbol of x component of vector</param>
        /// <param name="unitSymbolY">Unit symbol of y component of vector</param>
        /// <param name="unitSymbolZ">Unit symbol of z component of vector</param>
        public Vector(double x, double y, double z, string unitSymbolX, string unitSymbolY, string unitSymbolZ)
            : this(x, y, z, UnitPool.GetUnit(unitSymbolX), UnitPool.GetUnit(unitSymbolY), UnitPool.GetUnit(unitSymbolZ))
        {
        }

        /// <summary>
        /// Initializes a new vector using a single unit.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        /// <param name="unit">Unit of vector</param>
        public Vector(double x, double y, double z, Unit unit)
            : this()
        {
            X = unit.ConvertToSI(x);
            Y = unit.ConvertToSI(y);
            Z = unit.ConvertToSI(z);
            _unit = unit;
            _unitX = _unit;
            _unitY = _unit;
            _unitZ = _unit;
        }

        /// <summary>
        /// Initializes a new vector using a single unit.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        /// <param name="unitSymbol">Unit symbol of vector</param>
        public Vector(double x, double y, double z, string unitSymbol)
            : this(x, y, z, UnitPool.GetUnit(unitSymbol))
        {
        }

        /// <summary>
        /// Initializes a new vector using the given quantities, which may posses promiscuous units.
        /// </summary>
        /// <param name="x">X component of vector</param>
        /// <param name="y">Y component of vector</param>
        /// <param name="z">Z component of vector</param>
        public Vector(Quantity x, Quantity y, Quantity z)
            : this()
        {
            // Reference equality catches the common case of one shared unit instance, so that unit
            // is kept for display. Equal but distinct unit instances fall through to the
            // compatibility branch below.
            if (ReferenceEquals(x.Unit, y.Unit) && ReferenceEquals(y.Unit, z.Unit))
            {
                X = x.ValueSI;
                Y = y.ValueSI;
                Z = z.ValueSI;
                _unit = x.Unit;
                _unitX = _unit;
                _unitY = _unit;
                _unitZ = _unit;
            }
            else if (x.Unit.IsUnitCompatible(y.Unit) && y.Unit.IsUnitCompatible(z.Unit))
            {
                X = x.ValueSI;
                Y = y.ValueSI;
                Z = z.ValueSI;
                _unit = x.Unit.SIUnit;
                _unitX = _unit;
                _unitY = _unit;
                _unitZ = _unit;
            }
            else
            {
                // Incompatible units keep one unit per axis and leave _unit null, which makes the
                // vector promiscuous.
                X = x.ValueSI;
                Y = y.ValueSI;
                Z = z.ValueSI;
                _unit = null;
                _unitX = x.Unit;
                _unitY = y.Unit;
                _unitZ = z.Unit;
            }
        }

        /// <summary>
        /// Initializes a new vector as a deep copy of the given vector.
        /// </summary>
        /// <param name="other"></param>
        public Vector(Vector other)
            : this()
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
            _unit = other._unit;
            _unitX = other._unitX;
            _unitY = other._unitY;
            _unitZ = other._unitZ;
        }

        /// <summary>
        /// Initializes a new vector as a deep copy of the given vector.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="unit"></param>
        public Vector(Vector other, Unit unit)
            : this()
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
            _unit = unit;
            _unitX = _unit;
            _unitY = _unit;
            _unitZ = _unit;
        }

        /// <summary>
        /// Initializes a new vector as a deep copy of the given vector.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="unitSymbol"></param>
        public Vector(Vector other, string unitSymbol)
            : this(other, UnitPool.GetUnit(unitSymbol))
        {
        }

        /// <summary>
        /// Initializes a new vector as a deep copy of the given vector.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="unitX"></param>
        /// <param name="unitY"></param>
        /// <param name="unitZ"></param>
        public Vector(Vector other, Unit unitX, Unit unitY, Unit unitZ)
            : this()
        {
            // As in the single-unit copy, the SI values are kept as they are and only the per-axis
            // units change.
            X = other.X;
            Y = other.Y;
            Z = other.Z;
            _unitX = unitX;
            _unitY = unitY;
            _unitZ = unitZ;
            _unit = Equals(unitX, unitY) && Equals(unitY, unitZ) ? unitX : null;
        }

        /// <summary>
        /// Initializes a new vector as a deep copy of the given vector.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="unitSymbolX"></param>
        /// <param name="unitSymbolY"></param>
        /// <param name="unitSymbolZ"></param>
        public Vector(Vector other, string unitSymbolX, string unitSymbolY, string unitSymbolZ)
            : this(other, UnitPool.GetUnit(unitSymbolX), UnitPool.GetUnit(unitSymbolY), UnitPool.GetUnit(unitSymbolZ))
        {
        }

        /// <summary>
        /// Initializes a new vector at zero using the given units.
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static Vector CreateZero(string unit)
        {
            // One Quantity is reused for all three components, so their units are reference-equal
            // and the first branch of the Quantity constructor keeps the given unit.
            Quantity zero = new Quantity(0, unit);
            return new Vector(zero, zero, zero);
        }

        /// <summary>
        /// Returns true iff the vector is equal to the zero vector and has no units set.
        /// </summary>
        public bool IsEmpty
        {
            // Constructed vectors always get non-null units, so new Vector(0, 0, 0) and Zero are
            // not empty. In practice only default(Vector) is.
            get { return IsZero && _unit == null && _unitX == null && _unitY == null && _unitZ == null; }
        }

        /// <summary>
        /// Gets the Z component, with the unit expressed internally as SI units.
        /// </summary>
        public double Z { get; private set; }

        /// <summary>
        /// Gets the Y component, with the unit expressed internally as SI units.
        /// </summary>
        public double Y { get; private set; }

        /// <summary>
        /// Gets the X component, with the unit expressed internally as SI units.
        /// </summary>
        [XmlAttribute(AttributeName = "X")]
        public double X { get; private set; }

        /// <summary>
        /// Gets the Z component as a quantity using the specified unit.
        /// </summary>
        public Quantity QuantityZ
        {
            get { return new Quantity(UnitZ.ConvertFromSI(Z), UnitZ); }
        }

        /// <summary>
        /// Gets the Y component as a quantity using the specified unit.
        /// </summary>
        public Quantity QuantityY
        {
            get { return new Quantity(UnitY.ConvertFromSI(Y), UnitY); }
        }

        /// <summary>
        /// Gets the X component as a quantity using the specified unit.
        /// </summary>
        [XmlAttribute(AttributeName = "X")]
        public Quantity QuantityX
        {
            get { return new Quantity(UnitX.ConvertFromSI(X), UnitX); }
        }

        /// <summary>
        /// Returns true if the vector's units (X, Y, or Z) are not all the same. 
        /// </summary>
        public bool IsPromiscuous
        {
            get
            {
                return !Equals(UnitX, UnitY) || !Equals(UnitY, UnitZ) || !Equals(UnitX, UnitZ);
            }
        }

        /// <summary>
        /// Gets the unit of the Vector if it is not promiscuous, otherwise NoUnit.
        /// If no unit is supplied with a call to the constructor, then Unit is NoUnit.
        /// </summary>
        public Unit Unit
        {
            get { return _unit ?? UnitPool.NoUnit; }
        }

        /// <summary>
        /// Gets the x-axis unit within the vector.
        /// </summary>
        public Unit UnitX
        {
            get { return _unitX ?? UnitPool.NoUnit; }
        }

        /// <summary>
        /// Gets the y-axis unit within the vector.
        /// </summary>
        public Unit UnitY
        {
            get { return _unitY ?? UnitPool.NoUnit; }
        }

        /// <summary>
        /// Gets the z-axis unit within the vector.
        /// </summary>
        public Unit UnitZ
        {
            get { return _unitZ ?? UnitPool.NoUnit; }
        }

        /// <summary>
        /// Returns a vector that holds the negated X, Y, and Z components of this vector.
        /// The vector is negated using the unit SI representation.
        /// </summary>
        /// <returns></returns>
        public Vector Negate()
        {
            // Components are already SI, so they are passed with each axis's SI unit. The result
            // reports SI units, not this vector's display units. The same applies to NegateX/Y/Z,
            // Project, unary minus, scaling, + and -.
            return new Vector(-X, -Y, -Z, UnitX.SIUnit, UnitY.SIUnit, UnitZ.SIUnit);
        }

        /// <summary>
        /// Returns a vector that holds the negated X component.
        /// </summary>
        /// <returns></returns>
        public Vector NegateX()
        {
            return new Vector(-X, Y, Z, UnitX.SIUnit, UnitY.SIUnit, UnitZ.SIUnit);
        }

        /// <summary>
        /// Returns a vector that holds the negated Y component.
        /// </summary>
        /// <returns></returns>
        public Vector NegateY()
        {
            return new Vector(X, -Y, Z, UnitX.SIUnit, UnitY.SIUnit, UnitZ.SIUnit);
        }

        /// <summary>
        /// Returns a vector that holds the negated Z component.
        /// </summary>
        /// <returns></returns>
        public Vector NegateZ()
        {
            return new Vector(X, Y, -Z, UnitX.SIUnit, UnitY.SIUnit, UnitZ.SIUnit);
        }

        /// <summary>
        /// Returns a vector with its Z component set to zero.
        /// </summary>
        /// <returns></returns>
        public Vector Project()
        {
            // Only Z is cleared. Z's unit is kept as its SI unit.
            return new Vector(X, Y, 0.0, UnitX.SIUnit, UnitY.SIUnit, UnitZ.SIUnit);
        }

        /// <summary>
        /// Returns the cross product of this Vector by another.
        /// </summary>
        /// <param name="other">the other vector</param>
        /// <param name="newUnit">If null is passed for the units, NoUnit is used</param>
        public Vector Cross(Vector other, Unit newUnit)
        {
            // Cross, Dot, Normalize, Length and LengthSquared all refuse mixed-unit vectors
            // because they combine components across axes.
            if (IsPromiscuous || other.IsPromiscuous)
                throw new NotSupportedException("Cross product is only valid for non-promiscuous vectors");

            if (newUnit == null)
                newUnit = UnitPool.NoUnit;

            // Standard right-handed cross product on SI values, so (1,0,0) × (0,1,0) gives u = 0,
            // v = 0, w = 1.
            double u = Y * other.Z - Z * other.Y;
            double v = other.X * Z - other.Z * X;
            double w = X * other.Y - Y * other.X;

            // u, v and w are passed as values in newUnit, and the constructor converts them from
            // newUnit to SI.
            return new Vector(u, v, w, newUnit);
        }

        /// <summary>
        /// Returns the dot product of the vector by the specified other vector
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public double Dot(Vector other)
        {
            if (IsPromiscuous || other.IsPromiscuous)
                throw new NotSupportedException("Dot product is only valid for non-promiscuous vectors");

            // The result is a plain double in the product of the SI units, and it carries no unit.
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        /// <summary>
        /// Returns the normalized vector by dividing each of its components by its length.
        /// </summary>
        /// <returns></returns>
        public Vector Normalize()
        {
            if (IsPromiscuous)
                throw new NotSupportedException("Normalization is only valid for non-promiscuous vectors");

            // A zero-length vector normalizes to the zero vector instead of dividing by zero. The
            // check is exact, so a tiny non-zero length is still inverted.
            double invLength = 0;
            if (Length != 0)
            {
                invLength = 1.0 / Length;
            }
            double xNorm = X * invLength;
            double yNorm = Y * invLength;
            double zNorm = Z * invLength;
            return new Vector(xNorm, yNorm, zNorm, Unit.SIUnit);
        }

        /// <summary>
        /// Returns true if the X, Y and Z components are within the default tolerance.
        /// </summary>
        public bool IsZero
        {
            // Uses the Machine tolerance on SI values and ignores units, unlike IsEmpty.
            get { return Machine.IsZero(X) && Machine.IsZero(Y) && Machine.IsZero(Z); }
        }

        /// <summary>
        /// Returns the square of the length (or magnitude) of the vector.
        /// </summary>
        public double LengthSquared
        {
            get
            {
                if (IsPromiscuous)
                    throw new NotSupportedException("LengthSquared is only valid for non-promiscuous vectors");

                return X * X + Y * Y + Z * Z;
            }
        }

        /// <summary>
        /// Returns the length (or magnitude) of the vector.
        /// </summary>
        public double Length
        {
            get
            {
                if (IsPromiscuous)
                    throw new NotSupportedException("Length is only valid for non-promiscuous vectors");

                return Math.Sqrt(X * X + Y * Y + Z * Z);
            }
        }

        /// <summary>
        /// Returns the length (or magnitude) of the vector together with its unit as a Quantity.
        /// </summary>
        public Quantity LengthQuantity
        {
            get { return new Quantity(Unit.ConvertFromSI(Length), Unit); }
        }

        /// <summary>
        /// The string representation of a vector is the string representation of each component with its unit.
        /// This function differs from the VectorDecorator.ToXmlString() which is complaint with the Pal API.
        /// </summary>
        /// <returns>the string representation of a vector.</returns>
        public override String ToString()
        {
            // Each component is converted back to its own unit and printed with four decimals in
            // the invariant culture, followed directly by the unit's string form with no space.
            return String.Format(CultureInfo.InvariantCulture, "{0:F4}", UnitX.ConvertFromSI(X))
                + UnitX
                + String.Format(CultureInfo.InvariantCulture, " {0:F4}", UnitY.ConvertFromSI(Y))
                + UnitY
                + String.Format(CultureInfo.InvariantCulture, " {0:F4}", UnitZ.ConvertFromSI(Z))
                + UnitZ;
        }

        /// <summary>
        /// Checks if the vector is equal to another vector within the default tolerance.
        /// </summary>
        /// <param name="other">vector to compare against</param>
        /// <returns></returns>
        public bool EpsilonEquals(Vector other)
        {
            return EpsilonEquals(other, Machine.DefaultNumericalPrecision);
        }

        /// <summary>
        /// Checks if the vector is equal to another vector within the given precision.
        /// </summary>
        /// <param name="other">vector to compare against</param>
        /// <param name="precision">Precision.</param>
        /// <returns></returns>
        public bool EpsilonEquals(Vector other, double precision)
        {
            // In case of promiscuous units, fail if a conversion doesn't work.
            if (!UnitX.IsUnitCompatible(other.UnitX)
                || !UnitY.IsUnitCompatible(other.UnitY)
                || !UnitZ.IsUnitCompatible(other.UnitZ))
                return false;

            return EpsilonEquals(other.X, other.Y, other.Z, precision);
        }

        /// <summary>
        /// Checks if the vector is equal to Vector with components passed as (otherX, otherY, otherZ)
        /// using the specified precision.
        /// </summary>
        /// <param name="otherX">x value to compare against</param>
        /// <param name="otherY">y value to compare against</param>
        /// <param name="otherZ">z value to compare against</param>
        /// <param name="precision">Precision</param>
        /// <returns></returns>
        public bool EpsilonEquals(double otherX, double otherY, double otherZ, double precision)
        {
            // As per Numerical Recipes, Section 19.4.
            double numer = Math.Abs(X) + Math.Abs(Y) + Math.Abs(Z);
            // The scale is the sum of both L1 norms, so the tolerance is relative. Example:
            // (1,2,3) against (1,2,3.001) with precision 1e-6 gives scale 12.001 and a threshold
            // of about 1.2e-5, so the 0.001 gap fails.
            double denom = Math.Abs(otherX) + Math.Abs(otherY) + Math.Abs(otherZ);
            double scale = numer + denom;
            // If either vector is exactly zero, the tolerance becomes absolute rather than
            // relative to the other vector's size.
            if (numer == 0 || denom == 0)
                scale = 1.0;

            // If vectors are exactly the same, don't change precision. This
            // allows the user to specify precision=0 to signify no tolerance.
            if (X == otherX && Y == otherY && Z == otherZ)
                return true;

            // As per Numerical Recipes, Section 19.4.
            if (scale < precision)
                return true;

            precision *= scale;

            // The scaled precision must bound every component difference, and the comparison is
            // strict (<).
            return Math.Abs(X - otherX) < precision &&
                   Math.Abs(Y - otherY) < precision &&
                   Math.Abs(Z - otherZ) < precision;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. 
        ///                 </param><filterpriority>2</filterpriority>
        public override bool Equals(Object obj)
        {
            // Boxed equality goes through the == operator, so it is exact and unit-aware, not
            // tolerance-based.
            return obj is Vector && Equals((Vector)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Based on Effective Java, Item 8
            int result = 27;
            // The hash uses SI values and SI unit symbols rather than display units, so the same
            // physical vector given in mm or in m hashes alike.
            result = 13 * result + X.GetHashCode();
            result = 13 * result + Y.GetHashCode();
            result = 13 * result + Z.GetHashCode();
            // Non-promiscuous vectors add one symbol and promiscuous ones add three, so the two
            // kinds hash differently even when their SI values match.
            if (!IsPromiscuous)
            {
                result = 13 * result + Unit.SIUnitSymbol.GetHashCode();
            }
            else
            {
                result = 13 * result + UnitX.SIUnitSymbol.GetHashCode();
                result = 13 * result + UnitY.SIUnitSymbol.GetHashCode();
                result = 13 * result + UnitZ.SIUnitSymbol.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// Exact equality ==
        /// We check each component to see if they are exactly (==) equal.
        /// This won't be true for promiscuous vectors that are in different units.
        /// </summary>
        public bool Equals(Vector other) { return this == other; }

        /// <summary>
        /// Compares two vector for equality.
        /// </summary>
        /// <param name="left">left vector.</param>
        /// <param name="right">right vector.</param>
        /// <returns>True if they're equal, false otherwise</returns>
        public static bool operator ==(Vector left, Vector right)
        {
            // Fail if a conversion between units fails.
            if (!left.UnitX.IsUnitCompatible(right.UnitX)
                || !left.UnitY.IsUnitCompatible(right.UnitY)
                || !left.UnitZ.IsUnitCompatible(right.UnitZ))
                return false;

            // Exactness depends on Quantity's == operator. The compatibility check above keeps
            // incompatible units from reaching that comparison.
            return left.QuantityX == right.QuantityX
                && left.QuantityY == right.QuantityY
                && left.QuantityZ == right.QuantityZ;
        }

        /// <summary>
        /// Compares two vectors for inequality.
        /// </summary>
        /// <param name="left">left vector.</param>
        /// <param name="right">right vector.</param>
        /// <returns>True if they're inequal</returns>
        public static bool operator !=(Vector left, Vector right)
        {
            return !(left == right);
        }

        /// <summary>
        /// operator -, unary operator
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Vector operator -(Vector value)
        {
            return new Vector(-value.X, -value.Y, -value.Z, value.UnitX.SIUnit, value.UnitY.SIUnit, value.UnitZ.SIUnit);
        }

        /// <summary>
        /// Multiplies a vector by a scalar value.
        /// </summary>
        /// <param name="scalar">the scalar value.</param>
        /// <param name="vector">the vector to multiply the scalar by.</param>
        /// <returns>The scaled vector</returns>
        public static Vector operator *(double scalar, Vector vector)
        {
            return new Vector(scalar * vector.X, scalar * vector.Y, scalar * vector.Z,
                vector.UnitX.SIUnit, vector.UnitY.SIUnit, vector.UnitZ.SIUnit);
        }

        /// <summary>
        /// Multiplies a vector by a scalar value.
        /// </summary>
        /// <param name="vector">the vector to multiply the scalar by.</param>
        /// <param name="scalar">the scalar value.</param>
        /// <returns>The scaled vector</returns>
        public static Vector operator *(Vector vector, double scalar)
        {
            // Delegates so both operand orders share one implementation.
            return scalar * vector; // implemented as operator*(double, Vector))
        }

        /// <summary>
        /// operator +, makes the sum of two vectors.
        /// </summary>
        /// <param name="left">left vector</param>
        /// <param name="right">right vector</param>
        /// <returns>A vector containing the sum</returns>
        public static Vector operator +(Vector left, Vector right)
        {
            // Reports the first incompatible axis in X, Y, Z order, using the right-hand operand's
            // unit symbol in the message.
            Unit incompatibleUnit =
                (!left.UnitX.IsUnitCompatible(right.UnitX) ? right.UnitX : null) ??
                (!left.UnitY.IsUnitCompatible(right.UnitY) ? right.UnitY : null) ??
                (!left.UnitZ.IsUnitCompatible(right.UnitZ) ? right.UnitZ : null);

            if (incompatibleUnit == null)
            {
                // The result takes the left operand's SI units, and the right operand's display
                // units are dropped.
                return new Vector(
                    left.X + right.X,
                    left.Y + right.Y,
                    left.Z + right.Z,
                    left.UnitX.SIUnit,
                    left.UnitY.SIUnit,
                    left.UnitZ.SIUnit);
            }

            throw new ArgumentException("can't add incompatible unit: " + incompatibleUnit.UnitSymbol);
        }

        /// <summary>
        /// operator -, subtracts two vectors.
        /// </summary>
        /// <param name="left">left vector</param>
        /// <param name="right">right vector</param>
        /// <returns>A vector containing the difference</returns>
        public static Vector operator -(Vector left, Vector right)
        {
            Unit incompatibleUnit =
                (!left.UnitX.IsUnitCompatible(right.UnitX) ? right.UnitX : null) ??
                (!left.UnitY.IsUnitCompatible(right.UnitY) ? right.UnitY : null) ??
                (!left.UnitZ.IsUnitCompatible(right.UnitZ) ? right.UnitZ : null);

            if (incompatibleUnit == null)
            {
                return new Vector(
                    left.X - right.X,
                    left.Y - right.Y,
                    left.Z - right.Z,
                    left.UnitX.SIUnit,
                    left.UnitY.SIUnit,
                    left.UnitZ.SIUnit);
            }

            throw new ArgumentException("can't subtract incompatible unit: " + incompatibleUnit.UnitSymbol);
        }

        /// <summary>
        /// Greater than operator.
        /// A vector is greater than another if all of its components are individually greater than or equal.
        /// </summary>
        /// <param name="left">left vector</param>
        /// <param name="right">right vector</param>
        /// <returns>the result of comparing left to right</returns>
        public static int operator >(Vector left, Vector right)
        {
            // This returns CompareTo's int rather than a bool, and 1 means left is componentwise ≥
            // right.
            return left.CompareTo(right);
        }

        /// <summary>
        /// Less than operator.
        /// A vector is less than another if all of its components are individually less than or equal.
        /// </summary>
        /// <param name="left">left vector</param>
        /// <param name="right">right vector</param>
        /// <returns>the result of comparing right to left</returns>
        public static int operator <(Vector left, Vector right)
        {
            // The operands are swapped, so 1 means right is componentwise ≥ left.
            return right.CompareTo(left);
        }


        #region IComparable

        /// <summary>
        /// Returns 0 if the vectors are equal, 1 if this vector is greater than the given other vector, or -1 if the other vector is greater than this vector.
        /// One vector is greater than another vector if both of its X, Y, and Z components are individually greater than the other vectors X, Y, and Z components.
        /// Throws an UnitException if the units are incompatible (i.e. furlongs compared to fahrenheit).
        /// </summary>
        /// <param name="other">The other Vector</param>
        /// <returns></returns>
        public int CompareTo(Vector other)
        {
            // Incompatible units throw here, whereas == and EpsilonEquals return false.
            if (!UnitX.IsUnitCompatible(other.UnitX)
                 || !UnitY.IsUnitCompatible(other.UnitY)
                 || !UnitZ.IsUnitCompatible(other.UnitZ))
            {
                throw new UnitException("Incompatible units");
            }

            // This is only a partial order. Vectors that are not equal and not componentwise ≥
            // return -1, so (1,0,0) against (0,1,0) yields -1 in both directions. The comparison
            // uses exact SI values with no tolerance.
            if (X == other.X && Y == other.Y && Z == other.Z)
                return 0;

            if (X >= other.X && Y >= other.Y && Z >= other.Z)
                return 1;

            return -1;
        }

        /// <summary>
        /// Returns 0 if the vectors are equal, 1 if this vector is greater than the given other vector, or -1 if the other vector is greater than this vector.
        /// One vector is greater than another vector if both of its X, Y, and Z components are indivudually greater than the other vectors X, Y, and Z components.
        /// </summary>
        /// <param name="obj">The object to compare with this instance. If the object is not a Vector, an ArgumentException is thrown.</param>
        /// <returns></returns>
        public int CompareTo(Object obj)
        {
            if (!(obj is Vector))
                throw new ArgumentException("obj is not a Vector", "obj");

            return CompareTo((Vector)obj);
        }

        #endregion

        #region IXmlSerializable Members

        XmlSchema IXmlSerializable.GetSchema()
        {
            // The schema comes from GenerateSchema through [XmlSchemaProvider], so null is
            // returned here.
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            ReadXml(reader);
        }

        /// <summary>
        /// Read the object from XML.  This method loads or reconfigures
        /// an existing object from an XmlReader instance.
        /// </summary>
        /// <param name="reader">XmlReader instance to be read from</param>
        public void ReadXml(XmlReader reader)
        {
            // The attribute names are lower-case x, y and z, unlike the X name on the properties.
            // MoveToAttribute positions the reader so ReadContentAsDouble reads that attribute's
            // value in XML number format.
            if (!reader.MoveToAttribute("x"))
                throw new XmlException("missing required attribute x");

            double x = reader.ReadContentAsDouble();

            if (!reader.MoveToAttribute("y"))
                throw new XmlException("missing required attribute y");

            double y = reader.ReadContentAsDouble();

            if (!reader.MoveToAttribute("z"))
                throw new XmlException("missing required attribute z");

            double z = reader.ReadContentAsDouble();

            string unit = reader.GetAttribute("unit");
            string unitX = reader.GetAttribute("unitx");
            string unitY = reader.GetAttribute("unity");
            string unitZ = reader.GetAttribute("unitz");

            // unit takes precedence over unitx/unity/unitz. If it is missing, all three per-axis
            // attributes are required.
            if (unit != null)
            {
                _unit = UnitPool.GetUnit(unit);
                _unitX = _unit;
                _unitY = _unit;
                _unitZ = _unit;
            }
            else if (unitX != null && unitY != null && unitZ != null)
            {
                // The vector was in promiscuous units!
                _unitX = UnitPool.GetUnit(unitX);
                _unitY = UnitPool.GetUnit(unitY);
                _unitZ = UnitPool.GetUnit(unitZ);
                _unit = Equals(_unitX, _unitY) && Equals(_unitY, _unitZ) ? _unitX : null;
            }
            else
                throw new XmlException("missing required attribute unit");

            // Values in the XML are in the display units, so they are converted to SI only after
            // the units are resolved.
            X = _unitX.ConvertToSI(x);
            Y = _unitY.ConvertToSI(y);
            Z = _unitZ.ConvertToSI(z);

            // Returns from the attribute to the element so IsEmptyElement refers to the element
            // itself.
            reader.MoveToElement();

            if (!reader.IsEmptyElement)
            {
                // For a non-empty element this Read reaches the end tag, and the final Read moves
                // past it. Either way the reader is left on the node after this element.
                reader.Read();
            }

            reader.Read();
        }

        /// <summary>
        /// Write the object to XML. This method writes an XML attribute to
        /// the XmlWriter that contains a serialized representation of the
        /// IXmlSerializable instance.
        /// </summary>
        /// <param name="writer">Output XmlWriter to serialize the IXmlSerializable instance to</param>
        public void WriteXml(XmlWriter writer)
        {
            // A vector with no unit is written as metres, so new Vector(1, 2, 3) writes x="1"
            // unit="m" and reads back with unit m rather than NoUnit.
            Unit unit = Unit;
            if (Equals(unit, UnitPool.NoUnit))
                unit = UnitPool.GetUnit("m");

            var unitX = UnitX;
            var unitY = UnitY;
            var unitZ = UnitZ;
            // Non-promiscuous vectors write one unit attribute, and promiscuous ones write
            // unitx/unity/unitz. This matches the two branches of ReadXml.
            if (!IsPromiscuous)
            {
                unitX = unit;
                unitY = unit;
                unitZ = unit;
            }
            else
            {
                // Each unitless axis falls back to metres on its own.
                if (Equals(unitX, UnitPool.NoUnit))
                    unitX = UnitPool.GetUnit("m");
                if (Equals(unitY, UnitPool.NoUnit))
                    unitY = UnitPool.GetUnit("m");
                if (Equals(unitZ, UnitPool.NoUnit))
                    unitZ = UnitPool.GetUnit("m");
            }

            writer.WriteStartAttribute("x");
            // WriteValue on a double uses XML number formatting, which ReadContentAsDouble reads
            // back regardless of culture.
            writer.WriteValue(unitX.ConvertFromSI(X));
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("y");
            writer.WriteValue(unitY.ConvertFromSI(Y));
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("z");
            writer.WriteValue(unitZ.ConvertFromSI(Z));
            writer.WriteEndAttribute();

            if (!IsPromiscuous)
            {
                writer.WriteStartAttribute("unit");
                writer.WriteString(unit.UnitSymbol);
                writer.WriteEndAttribute();
            }
            else
            {
                writer.WriteStartAttribute("unitx");
                writer.WriteString(unitX.UnitSymbol);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("unity");
                writer.WriteString(unitY.UnitSymbol);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("unitz");
                writer.WriteString(unitZ.UnitSymbol);
                writer.WriteEndAttribute();
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            WriteXml(writer);
        }

        /// <summary>
        /// Called by the ProxyTypeDescriptionProvider (ultimately due to [XmlSchemaProvider]) to get the QName to use when generating the schema.
        /// Note that this method must be public for Expression Blend to be able to get to it.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            // The base schema is added only when its namespace is not already in the set, so
            // repeated generation does not add it twice.
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            if (schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }

            return new XmlQualifiedName("Vector", "http://telbezo.ch/pal3/api/v1/");
        }

        /// <summary>
        /// Instantiate a new object by deserializing from a string whose format is compatible with the Pal XML Schema.
        /// </summary>
        public static Vector FromXml(XmlReader reader)
        {
            // Starts from default(Vector) with null units. ReadXml fills every field or throws,
            // and because instance is a local variable the struct is mutated in place.
            Vector instance = new Vector();
            instance.ReadXml(reader);
            return instance;
        }

        /// <summary>
        /// Serializes a vector instance to the XmlWriter provided in a form that is compatible with the Pal XML schema.
        /// </summary>
        /// <param name="writer">The XmlWriter to be serialized to</param>
        /// <param name="vector">The instance to be serialized</param>
        /// <param name="namespaceUri">The namepace of the API to be used.</param>
        public static void ToXml(XmlWriter writer, Vector vector, string namespaceUri)
        {
            // WriteXml writes only attributes, so the enclosing element has to be opened and
            // closed here.
            writer.WriteStartElement("Vector", namespaceUri);
            vector.WriteXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Creates a new vector.
        /// </summary>
        /// <param name="x">X-component value, in the unit given by unitSymbol or defaultUnitSymbol.</param>
        /// <param name="y">Y-component value, in the unit given by unitSymbol or defaultUnitSymbol.</param>
        /// <param name="z">Z-component value, in the unit given by unitSymbol or defaultUnitSymbol.</param>
        /// <param name="unitSymbol">The unit for the new quantity.</param>
        /// <param name="defaultUnitSymbol">The unit for the new quantity, if the unitSymbol is null or empty.</param>
        /// <returns></returns>
	    public static Vector Create(double x, double y, double z, string unitSymbol, string defaultUnitSymbol)
	    {
		    // The default unit is always looked up first. A null or empty unitSymbol keeps it.
		    Unit unit = UnitPool.GetUnit(defaultUnitSymbol);
		    if(!string.IsNullOrEmpty(unitSymbol))
			    unit = UnitPool.GetUnit(unitSymbol);
		    return new Vector(x, y, z, unit);
	    }

        #endregion
    }
}
