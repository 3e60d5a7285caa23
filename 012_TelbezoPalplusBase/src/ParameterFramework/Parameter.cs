using System;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// A parameter value of type T. A parameter created from its description checks every value
    /// it takes against that description. A parameter read from XML knows only its name until
    /// its container hands it the description (IPartialSerialized.CompleteDeserialization).
    /// Values of parameters with a unit are held in the SI unit of the description's unit.
    /// </summary>
    public class Parameter<T> : IParameter, IPartialSerialized where T : IComparable<T>, IEquatable<T>
    {
        private readonly string name;
        private IParameterDescription<T> description;
        private T value;

        /// <summary>
        /// Creates a parameter that knows only its name (as read from XML).
        /// </summary>
        public Parameter(string name, T value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
            this.value = value;
        }

        public Parameter(IParameterDescription<T> description, T value)
            : this(description, value, true)
        {
        }

        public Parameter(IParameterDescription<T> description, T value, bool validate)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            if (validate)
            {
                description.CheckValue(value);
            }
            this.description = description;
            this.name = description.Name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>The description of this parameter, null for a parameter read from XML.</summary>
        public IParameterDescription<T> Description
        {
            get { return description; }
        }

        public IParameterDescription ParameterDescription
        {
            get { return description; }
        }

        /// <summary>
        /// The value. A new value is checked against the description.
        /// </summary>
        public T Value
        {
            get { return value; }
            set
            {
                if (description != null)
                {
                    description.CheckValue(value);
                }
                this.value = value;
            }
        }

        object IParameter.Value
        {
            get { return value; }
            set
            {
                if (value != null && !(value is T))
                {
                    throw new ArgumentException("invalid parameter value specified");
                }
                if (value == null && default(T) != null)
                {
                    throw new PalInvalidOperationException(string.Concat("invalid parameter value (null) specified for ", name));
                }
                Value = (T)value;
            }
        }

        public bool IsQuantity
        {
            get { return description != null && description.HasUnit && typeof(T) == typeof(double); }
        }

        /// <summary>
        /// The value as a quantity in the SI unit of the description's unit.
        /// </summary>
        public Quantity QuantityValue
        {
            get
            {
                if (!IsQuantity)
                {
                    throw new PalInvalidOperationException("The parameter " + name + " does not support Quantity values.");
                }
                return new Quantity(Convert.ToDouble(value), description.Unit.SIUnit);
            }
            set
            {
                if (!IsQuantity)
                {
                    throw new PalInvalidOperationException("The parameter " + name + " does not support Quantity values.");
                }
                if (!description.Unit.IsUnitCompatible(value.Unit))
                {
                    throw new PalInvalidResourceException(string.Format("The unit [{0}] of parameter {1} is not compatible with target Unit [{2}]", description.Unit, name, value.Unit));
                }
                Value = (T)(object)value.ValueSI;
            }
        }

        /// <summary>
        /// Gives a parameter read from XML its description, the first initializing object. The
        /// value read is kept as it is.
        /// </summary>
        void IPartialSerialized.CompleteDeserialization(params object[] initializingObjects)
        {
            if (initializingObjects == null || initializingObjects.Length == 0)
            {
                throw new ArgumentException("The parameter description is missing.", "initializingObjects");
            }
            var parameterDescription = initializingObjects[0] as IParameterDescription<T>;
            if (parameterDescription == null)
            {
                throw new PalInvalidResourceException(string.Format("The description of parameter {0} does not describe values of type {1}.", name, typeof(T)));
            }
            description = parameterDescription;
        }

        public override string ToString()
        {
            return name + "=" + value;
        }
    }
}
