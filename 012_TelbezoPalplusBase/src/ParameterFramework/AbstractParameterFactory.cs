/*
 * Holds the settings a concrete factory reads when it builds a typed parameter description: names,
 * contract, bounds, default, increment, unit, enumeration, access, visibility and sort order.
 * Subclasses supply the generic Create, and callers going through IParameterFactory reach that
 * same method. Setting MinValue, MaxValue or DefaultValue also raises the matching Has flag, so
 * the flags record which values were assigned rather than left at default(T).
 */
#region

using System;
using Telbezo.Palplus.Base.Units;

#endregion

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Abstract base class for parameter factories of any type.
    /// </summary>
    /// <typeparam name="T">The parameter type.</typeparam>
    public abstract class AbstractParameterFactory<T> : IParameterFactory
        where T : IComparable<T>, IEquatable<T>
    {
        #region Default values related members

        private T minValue;
        private T maxValue;
        private T defaultValue;
        private T incrementValue;

        #endregion

        #region Field members

        private string name;
        private string displayName;
        private ParameterAttributes attributes;
        private ParameterDirection direction;
        /// <summary>
        /// Starts as the unit UnitPool returns for an empty string, the same fallback the Unit
        /// setter applies to null, so Unit never reads as null.
        /// </summary>
        private Unit unit = UnitPool.GetUnit("");
        private Enumeration<T> enumeration;
        private AccessLevels accessLevel = AccessLevels.All;
        private VisibilityLevels visibility = VisibilityLevels.Public;
        private int sort = int.MaxValue;
        private bool hasBounds;
        private bool hasDefault;
        /// <summary>
        /// Set only by the IncrementValue setter; while false, the getter may compute a fallback
        /// instead of returning incrementValue.
        /// </summary>
        private bool hasIncrement;
        private string contract;

        #endregion

        protected AbstractParameterFactory()
        {
        }

        #region IParameterFactory Member

        public abstract IParameterDescription<T> Create();

        IParameterDescription IParameterFactory.Create()
        {
            // The explicit interface member forwards to the generic Create, so both entry points
            // return the same object.
            return Create();
        }

        #endregion

        #region Attribute Members

        public string Name
        {
            get { return name; }
            set
            {
                // Rejects null and empty names; until a valid name is assigned, Name reads as
                // null.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentException("Invalid name specified");

                name = value;
            }
        }

        public ParameterDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public string DisplayName
        {
            get { return displayName; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Invalid name specified");
                }

                displayName = value;
            }
        }

        public string Contract
        {
            get { return contract; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Invalid name specified");
                }

                contract = value;
            }
        }


        /// <summary>
        /// Gets or sets the minimum value that is allowed for the parameter.
        /// </summary>
        public T MinValue
        {
            get { return minValue; }
            set
            {
                // One bound is enough to raise HasBounds; the other bound keeps default(T) unless
                // it is also set.
                HasBounds = true;
                minValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value that is allowed for the parameter.
        /// </summary>
        public T MaxValue
        {
            get { return maxValue; }
            set
            {
                HasBounds = true;
                maxValue = value;
            }
        }

        public T IncrementValue
        {
            get
            {
                // Without an explicit increment, an Int32 parameter steps by 1, and a Double
                // parameter with a unit other than NoUnit steps by that unit's Factor (for
                // example, a Factor of 1000 gives 1000.0). Any other case returns incrementValue,
                // which is still default(T).
                if (!hasIncrement)
                {
                    if (typeof (T) == typeof (Int32))
                        return (T) Convert.ChangeType(1, typeof (T));
                    else if (typeof (T) == typeof (Double) && !UnitPool.NoUnit.Equals(Unit))
                        return (T) Convert.ChangeType(Unit.Factor, typeof (T));
                }

                return incrementValue;
            }
            set
            {
                hasIncrement = true;
                incrementValue = value;
            }
        }

        public T DefaultValue
        {
            get { return defaultValue; }
            set
            {
                // Assigning default(T) explicitly still counts as having a default.
                HasDefault = true;
                defaultValue = value;
            }
        }

        public AccessLevels AccessLevel
        {
            get { return accessLevel; }
            set { accessLevel = value; }
        }

        public VisibilityLevels Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        public ParameterAttributes Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public Unit Unit
        {
            get { return unit; }
            set { unit = value ?? UnitPool.GetUnit(""); }
        }

        public Enumeration<T> Enumeration
        {
            get { return enumeration; }
            set { enumeration = value; }
        }

        /// <summary>
        /// Clearing this flag leaves minValue and maxValue unchanged.
        /// </summary>
        public bool HasBounds
        {
            get { return hasBounds; }
            set { hasBounds = value; }
        }

        public bool HasDefault
        {
            get { return hasDefault; }
            set { hasDefault = value; }
        }

        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public object InternalData { get; set; }

        #endregion
    }
}
