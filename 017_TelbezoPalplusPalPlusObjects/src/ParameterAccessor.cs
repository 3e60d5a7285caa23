namespace Telbezo.Palplus.PalPlusObjects
{
    using System;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;

    /// <summary>
    /// Provides access to strongly typed <see cref="PalPlusApi.IMachineObjectData"/> parameters.
    /// </summary>
    /// <typeparam name="T">The value type. Must be comparable and equatable.</typeparam>
    /// <remarks>Use create <see cref="ParameterAccessor{T}"/> instances from <see cref="MachineObjects.MachineObjectData"/> and <see cref="Activities.ActivityObject"/>.</remarks>
    public class ParameterAccessor<T> : IParameterAccessor where T : IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// The accessor stores no value of its own. Every getter goes back to the container, so it
        /// reflects the container's current state.
        /// </summary>
        private readonly IParameterContainer parameterContainer;

        private readonly string parameterName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterAccessor{T}"/> class.
        /// </summary>
        /// <param name="parameterContainer">The parameter container to access the value from.</param>
        /// <param name="parameterName">The parameter name to access.</param>
        internal ParameterAccessor(IParameterContainer parameterContainer, string parameterName)
        {
            if (parameterContainer == null)
            {
                throw new ArgumentNullException("parameterContainer");
            }

            // Only null is rejected. An empty name is accepted here.
            if (parameterName == null)
            {
                throw new ArgumentNullException("parameterName");
            }

            this.parameterContainer = parameterContainer;
            this.parameterName = parameterName;
        }

        /// <summary>
        /// Gets the parameter name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.parameterName;
            }
        }

        /// <summary>
        /// Gets the parameter description for the specified parameter, <see cref="Name"/>.
        /// </summary>
        public IParameterDescription<T> ParameterDescription
        {
            get
            {
                // Fetched from the container's description container on every access, typed as T.
                return this.parameterContainer.DescriptionContainer.GetParameterDescription<T>(this.parameterName);
            }
        }

        /// <summary>
        /// Gets a value whether <see cref="Value"/> property is set and accessible.
        /// </summary>
        public bool HasValue
        {
            get
            {
                T value;
                // The value read here is discarded. Only the result of TryGetValue is reported.
                return this.parameterContainer.TryGetValue(this.parameterName, out value);
            }
        }

        /// <summary>
        /// Gets the assigned value or default of the specified type if no value has been assigned yet.
        /// </summary>
        public T ValueOrDefault
        {
            get
            {
                T value;
                if (!this.parameterContainer.TryGetValue(this.parameterName, out value))
                {
                    // An unset parameter looks the same as one set to default(T), for example 0
                    // for int or null for string. Use HasValue to tell them apart.
                    return default(T);
                }

                return value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the specified parameter.
        /// </summary>
        /// <exception cref="PalResourceNotAvailableException">May be thrown by getter, if parameter does not exist.</exception>
        public T Value
        {
            get
            {
                T value;
                if (!this.parameterContainer.TryGetValue(this.parameterName, out value))
                {
                    // Unlike ValueOrDefault, a missing value throws here.
                    throw new PalResourceNotAvailableException(string.Format("Parameter '{0}' has not been set.", this.parameterName));
                }

                return value;
            }

            set
            {
                // Writes go straight to the container. Any range or type checks belong to
                // SetValue.
                this.parameterContainer.SetValue(this.parameterName, value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="Quantity"/> for a parameter.
        /// </summary>
        /// <exception cref="PalResourceNotAvailableException">May be thrown by getter, if parameter does not exist or can not be converted into <see cref="Quantity"/>.</exception>
        public Quantity QuantityValue
        {
            get
            {
                Quantity quantity;
                // This goes through the container's own quantity conversion, so it works
                // independently of T.
                if (!this.parameterContainer.TryGetQuantity(this.parameterName, out quantity))
                {
                    throw new PalResourceNotAvailableException(string.Format("Parameter '{0}' has not been set or cannot be converted.", this.parameterName));
                }

                return quantity;
            }

            set
            {
                this.parameterContainer.SetQuantity(this.parameterName, value);
            }
        }
    }
}
