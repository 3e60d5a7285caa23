using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Describes one setting: name, unit, range, default, increment, enumeration, access,
    /// visibility and attribute flags. It validates candidate values against these and creates
    /// Parameter&lt;T&gt; instances from them.
    /// </summary>
    public class ParameterDescription<T> : IParameterDescription<T>, IParameterDescription where T : IComparable<T>, IEquatable<T>
    {
        private readonly Unit unit;
        private readonly string name;
        private readonly string displayName;
        private readonly T minValue;
        private readonly T maxValue;
        private readonly T defaultValue;
        private readonly T incrementValue;
        private readonly bool hasBounds;
        private bool hasDefault;
        private readonly Enumeration<T> enumeration;
        private ParameterAttributes attributes;
        private AccessLevels accessLevel = AccessLevels.All;
        private VisibilityLevels visibility = VisibilityLevels.Private;
        private SortedList<ParameterProperty, string> propertyDependancies;
        private int sort;

        protected internal ParameterDescription(string name, string contract, ParameterDirection direction, string displayName,
                  AccessLevels accessLevel, VisibilityLevels visibility, T minValue, T maxValue, T defaultValue, T incrementValue, ParameterAttributes attributes, Unit unit,
                  Enumeration<T> enumeration, bool hasBounds, bool hasDefault, int sort, object internalData)
        {
            // An empty name is rejected with the same exception type as a null name.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // Unit must never be null, because HasUnit and the rounding in CheckValue read it
            // without a null check.
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }

            this.name = name;
            this.displayName = displayName;
            this.enumeration = enumeration;
            this.unit = unit;
            this.attributes = attributes;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.defaultValue = defaultValue;
            this.visibility = visibility;
            this.hasBounds = hasBounds;
            this.hasDefault = hasDefault;
            this.incrementValue = incrementValue;
            this.accessLevel = accessLevel;
            this.sort = sort;
            this.InternalData = internalData;
            this.Contract = contract;

            // Direction is not stored separately. It is kept as the OutputParameter attribute
            // flag, and the Direction property reads it back from there, so clearing that flag
            // through Attributes turns the parameter into an input.
            if (direction == ParameterDirection.Output)
            {
                this.attributes |= ParameterAttributes.OutputParameter;
            }

            // Check that the default value is within bounds
            if (hasBounds && !Equals(defaultValue, null))
            {
                if (typeof(T) == typeof(double))
                {
                    double dblVal = Convert.ToDouble(defaultValue);
                    double dblMin = Convert.ToDouble(minValue);
                    double dblMax = Convert.ToDouble(maxValue);

                    // A double default is rejected only when it lies outside the bound and is also
                    // not nearly equal to it, so a default that misses a limit only by rounding
                    // error is still accepted.
                    if ((dblVal < dblMin) && (!NearlyEqual(dblVal, dblMin)))
                    {
                        throw new ArgumentException(
                            string.Format(
                                "{0} {1} of parameter {2} is smaller than {3} {4}.",
                                "DefaultValue", this.DefaultValue, this.Name, "MinValue", this.MinValue));
                    }

                    if ((dblVal > dblMax) && (!NearlyEqual(dblVal, dblMax)))
                    {
                        throw new ArgumentException(
                            string.Format(
                                "{0} {1} of parameter {2} is greater than {3} {4}.",
                                "DefaultValue", this.DefaultValue, this.Name, "MaxValue", this.MaxValue));
                    }
                }
                else
                {
                    // For non-double types, T's own CompareTo decides the order, with no
                    // tolerance.
                    if (defaultValue.CompareTo(minValue) < 0)
                    {
                        throw new ArgumentException(
                            string.Format(
                                "{0} {1} of parameter {2} is smaller than {3} {4}.",
                                "DefaultValue", this.DefaultValue, this.Name, "MinValue", this.MinValue));
                    }

                    if (defaultValue.CompareTo(maxValue) > 0)
                    {
                        throw new ArgumentException(
                            string.Format(
                                "{0} {1} of parameter {2} is greater than {3} {4}.",
                                "DefaultValue", this.DefaultValue, this.Name, "MaxValue", this.MaxValue));
                    }
                }
            }

            // Check that the default value is among the allowed enumeration values
            if (enumeration != null && enumeration.Count > 0 && this.hasDefault)
            {
                // A null default must be explicitly allowed by the enumeration.
                if (defaultValue == null)
                {
                    if (!enumeration.IsNoneAllowed)
                    {
                        throw new ArgumentException("With null as default value the Enumeration must be marked as allowing the null-value.");
                    }
                }
                else if (!enumeration.Contains(defaultValue))
                {
                    throw new ArgumentException("the default value for the parameter is not among the enumeration values");
                }
            }
        }

        /// <summary>
        /// This property returns the type of the underlying value of the parameter
        /// </summary>
        public Type ValueType
        {
            get { return typeof(T); }
        }

        public T MinValue
        {
            get { return this.minValue; }
        }

        public T MaxValue
        {
            get { return this.maxValue; }
        }

        public T DefaultValue
        {
            get { return this.defaultValue; }
        }

        /// <summary>
        /// This property returns the value that Palplus3 guararantees will never result in two parameters labeled with HasHomogeneousAccuracy being different
        /// </summary>
        public T IncrementValue
        {
            get { return this.incrementValue; }
        }

        /// <summary>
        /// Returns the UI access level of the parameter.
        /// </summary>
        public AccessLevels AccessLevel
        {
            get { return this.accessLevel; }
            // Access level, visibility, attributes, sort and HasDefault remain mutable after
            // construction. The limits, default and enumeration are fixed.
            set
            {
                if (this.accessLevel != value)
                {
                    this.accessLevel = value;
                }
            }
        }

        /// <summary>
        /// Returns the visibility of the parameter.
        /// </summary>
        public VisibilityLevels Visibility
        {
            get { return this.visibility; }
            set
            {
                if (this.visibility != value)
                {
                    this.visibility = value;
                }
            }
        }

        /// <summary>
        /// True if the parameter has a defined default value.
        /// </summary>
        public bool HasDefault
        {
            get
            {
                return this.hasDefault;
            }
            set
            {
                this.hasDefault = value;
            }
        }

        /// <summary>
        /// True if the parameter has bounds.
        /// </summary>
        public bool HasBounds
        {
            get
            {
                return this.hasBounds;
            }
        }

        /// <summary>
        /// This function determines if the user has access to the parameter.
        /// </summary>
        public bool HasPermission(AccessLevels userRole)
        {
            // Every bit of userRole must be present in the access level, so a role combining
            // several levels needs all of them. A role of zero always has permission.
            return (this.accessLevel & userRole) == userRole;
        }

        /// <summary>
        /// Gets the name of the associated parameter
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Gets the english display name of the associated parameter
        /// </summary>
        public string DisplayName
        {
            get { return this.displayName; }
        }

        public string Contract { get; }

        public ParameterAttributes Attributes
        {
            get { return this.attributes; }
            set
            {
                if (this.attributes != value)
                {
                    this.attributes = value;
                }
            }
        }

        /// <summary>
        /// Convenience access to the Mandatory flag of the parameterattributes
        /// </summary>
        public bool IsMandatory
        {
            get { return (this.attributes & ParameterAttributes.Mandatory) == ParameterAttributes.Mandatory; }
        }

        /// <summary>
        /// Returns true if and only if the parameterattributes says that this parameter is readonly.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (this.attributes & ParameterAttributes.ReadOnly) == ParameterAttributes.ReadOnly; }
        }

        public bool IsPersistent
        {
            get { return (this.attributes & ParameterAttributes.Persistent) == ParameterAttributes.Persistent; }
        }

        public bool IsSelfInitialized
        {
            get { return (this.attributes & ParameterAttributes.SelfInitialized) == ParameterAttributes.SelfInitialized; }
        }

        public bool IsHardwareBased
        {
            get { return (this.attributes & ParameterAttributes.HardwareBased) == ParameterAttributes.HardwareBased; }
        }

        public bool AllowChangesOnlyIfRobotIsIdle
        {
            get { return (this.attributes & (ParameterAttributes.AllowChangesOnlyIfRobotIsIdle))
                                                == ParameterAttributes.AllowChangesOnlyIfRobotIsIdle; }
        }

        public bool IsRelativePrecision
        {
            get { return (this.attributes & ParameterAttributes.RelativePrecision) == ParameterAttributes.RelativePrecision; }
        }

        public bool IsDocumented
        {
            get { return (this.attributes & ParameterAttributes.Documented) == ParameterAttributes.Documented; }
        }

        public bool IsDataLoggable
        {
            get { return (this.attributes & ParameterAttributes.DataLoggable) == ParameterAttributes.DataLoggable; }
        }

        public bool IsVersionable
        {
            get { return (this.attributes & ParameterAttributes.Versionable) == ParameterAttributes.Versionable; }
        }

        public bool IsObsolete
        {
            get { return (this.attributes & ParameterAttributes.Obsolete) == ParameterAttributes.Obsolete; }
        }

        public bool IsObsoleteWithError
        {
            get { return (this.attributes & ParameterAttributes.ObsoleteWithError) == ParameterAttributes.ObsoleteWithError; }
        }

        public bool IsEnumeration
        {
            get { return this.enumeration != null; }
        }

        public Enumeration<T> EnumValues
        {
            get { return this.enumeration; }
        }

        IEnumeration IParameterDescription.EnumValues
        {
            get { return this.enumeration; }
        }

        public Unit Unit
        {
            get { return this.unit; }
        }

        public bool HasUnit
        {
            // An empty unit symbol means the parameter has no unit. CheckValue then uses the
            // tolerance check instead of rounding to Unit.Precision.
            get { return this.unit.UnitSymbol != ""; }
        }

        public ParameterDirection Direction
        {
            get
            {
                if ((this.attributes & ParameterAttributes.OutputParameter) == ParameterAttributes.OutputParameter)
                {
                    return ParameterDirection.Output;
                }

                return ParameterDirection.Input;
            }
        }

        object IParameterDescription.MinValue
        {
            get { return this.minValue; }
        }

        object IParameterDescription.MaxValue
        {
            get { return this.maxValue; }
        }

        object IParameterDescription.DefaultValue
        {
            get { return this.defaultValue; }
        }

        object IParameterDescription.IncrementValue
        {
            get { return this.incrementValue; }
        }

        public int Sort
        {
            get { return this.sort; }
            set
            {
                this.sort = value;
            }
        }

        public object InternalData { get; }

        /// <summary>
        /// Checks that the supplied value matches the constraint in this <see cref="ParameterDescription{T}"/>
        /// </summary>
        /// <param name="value">
        /// The value that you want to check.
        /// </param>
        /// <exception cref="PalInvalidResourceException">
        /// The value does not meet the the constraint specified in this <see cref="ParameterDescription{T}"/>
        /// </exception>
        public void CheckValue(T value)
        {
            // Check that we can't set a description reference
            MachineObjectReference mor = value as MachineObjectReference;
            // A reference that points at a description rather than at a unique machine object
            // cannot be a parameter value.
            if ((mor != null) && (mor.IsDescriptionReference) && (!mor.IsUniqueReference))
            {
                throw new PalInvalidResourceException("Only MachineObjectReferences to MachineObjects can be set as a parameter value");
            }

            // Check that the value is within the allowed enumeration values. The options of a
            // reference are capability or description references, which no object reference
            // equals; an object is matched to them through its description (script validation).
            if (this.IsEnumeration && typeof(T) != typeof(MachineObjectReference))
            {
                if (value == null)
                {
                    if (!this.enumeration.IsNoneAllowed)
                    {
                        throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "Null is not valid for parameter {0}.", this.name));
                    }
                }
                else if (this.enumeration.IsFlag)
                {
                    // A flag value is split into its set bits, and each bit on its own must be an
                    // allowed enumeration value. For example, 5 has bits 1 and 4 set, so both 1
                    // and 4 must be in the enumeration.
                    int paramValue = value is int ? (int)(object)value : 0;
                    int bitIndex = 0;
                    while (paramValue != 0)
                    {
                        if ((paramValue & 1) != 0)
                        {
                            // The single-bit value is cast back to T through object, because a
                            // generic T cannot be built from an int directly.
                            T v = (T)(object)(1 << bitIndex);
                            if (!this.enumeration.Contains(v))
                            {
                                throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter {0} is not a valid value of this enumeration parameter: {1}.", this.name, value));
                            }
                        }

                        paramValue >>= 1;
                        bitIndex++;
                    }
                }
                else if (!this.enumeration.Contains(value))
                {
                    throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter {0} is not a valid value of this enumeration parameter: {1}.", this.name, value));
                }
            }
            else if (hasBounds && !Equals(value, null))
            {
                if (typeof(T) == typeof(double))
                {
                    double dblVal = Convert.ToDouble(value);
                    double dblMin = Convert.ToDouble(this.minValue);
                    double dblMax = Convert.ToDouble(this.maxValue);

                    // The rounding and tolerance below are only reached when the raw comparison
                    // already fails, so values clearly inside the range skip them.
                    if ((dblVal < dblMin) || (dblVal > dblMax))
                    {
                        // In db, dblMin and dblMax are displya valus (NOT SI base units) and with truncated precision.
                        // In the simulation, the value may exceed the limits by rounding. Therefore, round the value (to validate against display values)
                        // before validation.
                        if (this.HasUnit)
                        {
                            // Example with Unit.Precision 2: a value of 0.4999 against a minimum
                            // of 0.5 rounds to 0.50 and passes, while 0.494 rounds to 0.49 and is
                            // still rejected.
                            dblVal = Math.Round(dblVal, (int)Unit.Precision);
                            dblMin = Math.Round(dblMin, (int)Unit.Precision);
                            dblMax = Math.Round(dblMax, (int)Unit.Precision);

                            if ((dblVal < dblMin) || (dblVal > dblMax))
                            {
                                throw new PalInvalidResourceException(
                                    string.Format(
                                        CultureInfo.InvariantCulture,
                                        "The specified value for parameter {0} is out of range: {1}, valid range min: {2}, max: {3}", this.name, value, this.minValue, this.maxValue));
                            }
                        }
                        else if ((!NearlyEqual(dblVal, dblMin)) && (!NearlyEqual(dblVal, dblMax)))
                        {
                            throw new PalInvalidResourceException(
                                string.Format(
                                    CultureInfo.InvariantCulture,
                                    "The specified value for parameter {0} is out of range: {1}, valid range min: {2}, max: {3}", this.name, value, this.minValue, this.maxValue));
                        }
                    }
                }
                else if ((value.CompareTo(this.minValue) < 0) || (value.CompareTo(this.maxValue) > 0))
                {
                    throw new PalInvalidResourceException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "The specified value for parameter {0} is out of range: {1}, valid range min: {2}, max: {3}", this.name, value, this.minValue, this.maxValue));
                }
            }
        }

        /// <summary>
        /// Checks that the supplied value matches the constraint in this <see cref="ParameterDescription{T}"/>
        /// </summary>
        /// <param name="value">
        /// The <see cref="object"/> that you want to check.  Should generally be T.
        /// </param>
        /// <exception cref="PalInvalidResourceException">
        /// The value does not match the the constraint specified in this <see cref="ParameterDescription{T}"/>
        /// </exception>
        public void CheckValueObject(object value)
        {
            // Check that the value is within the allowed enumeration values
            if (value is T)
            {
                if (this.IsEnumeration)
                {
                    if (this.enumeration.IsFlag)
                    {
                        this.CheckValue((T)value);
                    }
                    else if (!this.enumeration.Contains((T)value))
                    {
                        throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter {0} is not a valid value of this enumeration parameter: {1}.", this.name, (T)value));
                    }
                }
                else if (this.hasBounds)
                {
                    if (((T)value).CompareTo(this.minValue) < 0 || ((T)value).CompareTo(this.maxValue) > 0)
                    {
                        throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter {0} is out of range: {1}, valid range min: {2}, max: {3}", this.name, (T)value, this.minValue, this.maxValue));
                    }
                }
            }

            // Check for enum with underlying type of int
            else if (typeof(T) == typeof(int) && value is Enum)
            {
                if (this.IsEnumeration)
                {
                    if (this.enumeration.IsFlag)
                    {
                        this.CheckValue((T)value);
                    }
                    else if (!this.enumeration.Contains((T)value))
                    {
                        throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter {0} is not a valid value of this enumeration parameter: {1}.", this.name, (T)value));
                    }
                }
            }

            // Don't allow null (though otherwise valid values in CheckValue above).
            else if (value != null)
            {
                throw new PalInvalidResourceException(string.Format(CultureInfo.InvariantCulture, "The specified value for parameter is not of type: " + value.GetType(), this.name));
            }
        }

        /// <summary>
        /// Tries to create a value type object of this parameter description
        /// </summary>
        /// <param name="value">The value that you want the parameter to contain</param>
        /// <returns>Returns a <see cref="IParameter"/> containing the supplied value</returns>
        public IParameter CreateParameterFromObject(object value)
        {
            // The type is checked before the null check, so a wrong type reports an
            // ArgumentException and a disallowed null reports a PalInvalidOperationException.
            if (value != null && !(value is T))
            {
                throw new ArgumentException("invalid parameter value specified");
            }

            // protect for null assignment to value type this means T is not nullable
            if (value == null && !IsNullable)
            {
                throw new PalInvalidOperationException(string.Concat("invalid parameter value (null) specified for ", name));
            }

            // This overload always requests validation. Use the overload with a flag to skip it.
            return new Parameter<T>(this, (T)value, true);
        }

        /// <summary>
        /// Tries to create a value type object of this parameter description
        /// </summary>
        /// <param name="value">The value that you want the parameter to contain</param>
        /// <returns>Returns a <see cref="IParameter"/> containing the supplied value</returns>
        public IParameter CreateParameterFromObject(object value, bool validate)
        {
            if (value != null && !(value is T))
            {
                throw new ArgumentException("invalid parameter value specified");
            }

            // protect for null assignment to value type this means T is not nullable
            if (value == null && !IsNullable)
            {
                throw new PalInvalidOperationException(string.Concat("invalid parameter value (null) specified for ", name));
            }

            return new Parameter<T>(this, (T)value, validate);
        }

        /// <summary>
        /// True for reference types and for Nullable&lt;&gt; structs, meaning those are the only
        /// types that may hold null.
        /// </summary>
        private bool IsNullable
        {
            get
            {
                var type = typeof(T);

                // return true for reference type
                if (!type.IsValueType)
                {
                    return true;
                }

                // for struct return true if they are nullable
                if (Nullable.GetUnderlyingType(type) != null)
                {
                    return true;
                }

                // return false for struct types
                return false;
            }
        }

        /// <summary>
        /// Tries to create a parameter object of this parameter description
        /// </summary>
        /// <param name="value">The value that you want the parameter to contain</param>
        /// <returns>Returns a <see cref="Parameter"/> containing the supplied value</returns>
        /// <exception cref="PalInvalidResourceException">
        /// The value does not meet the the constraint specified in this <see cref="ParameterDescription{T}"/>
        /// </exception>
        public Parameter<T> CreateParameter(T value)
        {
            return new Parameter<T>(this, value);
        }

        /// <summary>
        /// Tries to create a parameter object of this parameter description for parameters that has a unit
        /// </summary>
        /// <param name="value">The value that you want the parameter to contain</param>
        /// <returns>Returns a <see cref="Parameter"/> containing the supplied value</returns>
        /// <exception cref="PalInvalidResourceException">
        /// The value does not meet the the constraint specified in this <see cref="ParameterDescription{T}"/>.
        /// PalInvalidOperationException is thrown if the parameter does not have a unit or if the paramter type is not double.
        /// </exception>
        public Parameter<Double> CreateParameterFromQuantity(Quantity value)
        {
            if (Unit == null || typeof(T) != typeof(Double))
            {
                throw new PalInvalidOperationException("The parameter " + this.Name + " does not support Quantity values.");
            }

            // The cast is valid because T was just checked to be double.
            return new Parameter<Double>(this as ParameterDescription<Double>, value.ValueSI);
        }

        /// <summary>
        /// Adds or updates a dependency for one of the supported properties.
        /// </summary>
        /// <param name="property">
        /// One of the supported properties.
        /// </param>
        /// <param name="dependency">
        /// The name of the parameter the specified parameter is dependent on for the specified property.
        /// </param>
        public void AddPropertyDependency(ParameterProperty property, string dependency)
        {
            // The dependency list is created on first use, so descriptions without dependencies
            // allocate none. Its initial capacity is 3.
            if (this.propertyDependancies == null)
            {
                this.propertyDependancies = new SortedList<ParameterProperty, string>(3);
            }

            // Adding a property that already exists replaces the earlier dependency instead of
            // throwing.
            if (this.propertyDependancies.ContainsKey(property))
            {
                this.propertyDependancies[property] = dependency;
            }
            else
            {
                this.propertyDependancies.Add(property, dependency);
            }
        }

        /// <summary>
        /// Gets the dependency for a given property.
        /// </summary>
        /// <param name="parameterProperty">
        /// One of the supported properties.
        /// </param>
        /// <returns>
        /// The name of the parameter that the this parameter is dependent on for the specified property. Returns null if no dependency exists.
        /// </returns>
        public string GetPropertyDependency(ParameterProperty parameterProperty)
        {
            // Returns null both when no dependency was ever added and when this property has none.
            return this.HasPropertyDependency(parameterProperty) ? this.propertyDependancies[parameterProperty] : null;
        }

        /// <summary>
        /// Returns true if the parameter has the specified dependency property.
        /// </summary>
        /// <param name="parameterProperty">
        /// One of the supported properties.
        /// </param>
        /// <returns>
        /// True if the parameter is dependent on another parameter for the specified property, otherwise false.
        /// </returns>
        public bool HasPropertyDependency(ParameterProperty parameterProperty)
        {
            return this.propertyDependancies != null && this.propertyDependancies.ContainsKey(parameterProperty);
        }

        #region overridden methods
        /// <summary>
        /// Get a brief description of the parameter description
        /// </summary>
        /// <returns>a <see cref="System.String"/> that represents the current <see cref="ParameterDescription{T}"/>.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[ParameterDescription: ");
            sb.Append(this.Name);
            sb.Append("]");
            return sb.ToString();
        }
        #endregion
        /// <summary>
        /// Decides whether two doubles are equal within a tolerance. The bounds checks for double
        /// parameters use it so that values differing from a limit only by floating-point error are
        /// not rejected.
        /// </summary>
        public static bool NearlyEqual(double a, double b)
        {
            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            double diff = Math.Abs(a - b);

            if (a * b == 0)
            { // a or b or both are zero; relative error is not meaningful here
                // When either value is zero a relative error cannot be formed, so the test falls
                // back to an absolute tolerance of 1e-26; a nonzero value is equal to zero only if
                // it is smaller in magnitude than that.
                return diff < 1e-013 * 1e-013;
            }
            else
            { // use relative error
                // Relative comparison: for a = 1.0 and b = 1.0 + 1e-14, diff is 1e-14 and absA +
                // absB is about 2, giving about 5e-15, which is below 1e-13, so the two count as
                // equal.
                return (diff / (absA + absB) < 1e-013);
            }
        }
    }
}
