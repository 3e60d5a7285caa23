namespace Telbezo.Palplus.Scripting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Units;

    /// <summary >
    ///   This class can be used by <see cref="IParameterContainer" />s for standard implementing of common operations.
    /// </summary >
    internal class ParameterContainerHelper
    {
        private List<IParameter> _parameters;
        private IParameterDescriptionContainer _descriptionContainer;

        /// <summary>
        ///   Creates an instance of this class and initializes it with given parameters and description container.
        /// </summary>
        /// <param name="parameters">
        ///   Any parameters that are to be associated with this container.
        /// </param>
        /// <param name="descriptionContainer">
        ///   The description container containing description of the <paramref name="parameters"/>.
        /// </param>
        public ParameterContainerHelper(List<IParameter> parameters, IParameterDescriptionContainer descriptionContainer)
        {
            _parameters = parameters;
            _descriptionContainer = descriptionContainer;
        }

        /// <summary>
        ///   Gets or sets the description container, this helper object uses for its operations.
        /// </summary>
        public IParameterDescriptionContainer DescriptionContainer
        {
            get { return _descriptionContainer; }
            set { _descriptionContainer = value; }
        }

        /// <summary>
        ///   Gets or sets the parameters, this helper object uses for its operations.
        /// </summary>
        public IEnumerable<IParameter> Parameters
        {
            get { return _parameters; }
            // The incoming sequence is copied, so later changes to the caller's collection do not
            // reach this helper.
            set { _parameters = new List<IParameter>(value); }
        }

        public IParameter GetParameter(string parameterName)
        {
            CheckParameter(parameterName);
            // The name is checked against the descriptions, but null is still returned when no
            // parameter with a value has been stored yet.
            return _parameters.Find(p => p.Name == parameterName);
        }

        public IParameter GetParameter(string parameterName, Type t)
        {
            CheckParameter(parameterName, t);
            return _parameters.Find(p => p.Name == parameterName);
        }

        public object GetValue(string parameterName, Type type)
        {
            CheckParameter(parameterName, type);
            return GetValueInternal(parameterName);
        }

        public object GetValue(string parameterName)
        {
            CheckParameter(parameterName);
            return GetValueInternal(parameterName);
        }

        /// <summary>
        ///   This method will take the parameter's value and create a <see cref="Quantity" /> object from it using the <see
        ///    cref=" SIUnit" /> value from the parameter's description's
        ///    <see cref=" IParameterDescription.Unit" />.
        /// </summary>
        /// <param name="parameterName">
        ///   The name that uniquely identifies the parameter whos value is to be returned as quantity.
        /// </param>
        /// <exception cref="PalResourceNotAvailableException">
        ///   Gets thrown if <paramref name="parameterName" /> doesn't refer to a parameter that is defined
        ///   by this container or if the parameter has not been initialized with a value yet or has no default value.
        /// </exception>
        public Quantity GetQuantity(string parameterName)
        {
            CheckParameter(parameterName, typeof(Quantity));

            object value = GetValueInternal(parameterName);

            // The stored value has to be a double, which CheckParameter ensures. It is combined
            // with the description's SI unit, so the value is treated as already in SI.
            return new Quantity((double)value, _descriptionContainer.GetParameterDescription(parameterName).Unit.SIUnit);
        }

        public void SetValue(string parameterName, Type type, object value)
        {
            CheckParameter(parameterName, type);
            SetValueInternal(parameterName, value);
        }

        public void SetValue(string parameterName, object value)
        {
            CheckParameter(parameterName);
            SetValueInternal(parameterName, value);
        }

        /// <summary>
        ///   This method takes the given <see cref="Quantity" />'s <see cref="Quantity.ValueSI" /> and sets it as the given
        ///    parameter's value.
        /// </summary>
        /// <param name="parameterName">
        ///   The name that uniquely identifies the parameter whos value is to be set as quantity.
        /// </param>
        /// <param name="value">
        ///   The quantity that's to be set.
        /// </param>
        /// <exception cref="PalResourceNotAvailableException">
        ///   Gets thrown if <paramref name="parameterName" /> doesn't refer to a parameter that is defined
        ///   by this container.
        /// </exception>
        public void SetQuantity(string parameterName, Quantity value)
        {
            CheckParameter(parameterName, typeof(Quantity));
            // Only the SI value is stored, so the quantity's own unit is lost; GetQuantity
            // attaches the description's SI unit again.
            double valueSI = value.ValueSI;
            SetValueInternal(parameterName, valueSI);
        }

        private void CheckParameter(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!_descriptionContainer.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        private void CheckParameter(string parameterName, Type type)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!_descriptionContainer.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }

            Type valueType = DescriptionContainer.GetParameterDescription(parameterName).ValueType;

            if (valueType != type)
            {
                // A Quantity request is also accepted for a parameter whose value type is double,
                // because quantities are stored as their SI value.
                if (type == typeof(Quantity) && valueType != typeof(double))
                {
                    throw new PalInvalidResourceException(
                        string.Format(
                            "Parameter {0} is not of type double, but {1}, and therefore not compatible with Quantity",
                            parameterName,
                            valueType));
                }

                if (type != typeof (Quantity))
                {
                    throw new PalInvalidResourceException(
                        string.Format(
                            "Parameter {0} is not of the specified type {1}, but {2}",
                            parameterName,
                            type,
                            valueType));
                }
            }
        }

        private object GetValueInternal(string parameterName)
        {
            IParameter parameter = _parameters.Find(p => p.Name == parameterName);

            if (parameter != null)
            {
                return parameter.Value;
            }

            IParameterDescription description = _descriptionContainer.GetParameterDescription(parameterName);

            if (description.HasDefault)
            {
                return description.DefaultValue;
            }

            throw new PalResourceNotAvailableException("The parameter " + parameterName + " has not been initialized and contains no default value.");
        }

        private bool IsValueTypeConflictingWithDescription(IParameterDescription description, object value)
        {
            if (value == null)
            {
                return false;
            }

            return description.ValueType != value.GetType();
        }

        private void SetValueInternal(string parameterName, object value)
        {
            IParameter parameter = _parameters.FirstOrDefault(p => p.Name == parameterName);
            // An existing parameter is updated in place only when the value's runtime type matches
            // the description exactly. Otherwise the value is converted below.
            if (parameter != null && !IsValueTypeConflictingWithDescription(parameter.ParameterDescription, value))
            {
                parameter.Value = value;
                return;
            }

            IParameterDescription description = _descriptionContainer.GetParameterDescription(parameterName);

            Type targetType = description.ValueType;
            Type sourceType = value?.GetType();
            IParameter newParameter;

            if (!IsValueTypeConflictingWithDescription(description, value))
            {
                newParameter = description.CreateParameterFromObject(value);
            }
            else if (NumericHelper.IsNumericType(targetType) && (NumericHelper.IsNumericType(sourceType) || value is Quantity))
            {
                // A quantity is reduced to its SI value before conversion, so 5 percent becomes
                // its SI value and not 5.
                object convertibleValue = (value as Quantity?)?.ValueSI ?? value;

                try
                {
                    // This no typesafe way of modifying numeric types is a consequence of the
                    // architecture of the system. In the end, the ParameterDescription should be
                    // responsible for creating a value parameter.
                    object valueAsChangedType = Convert.ChangeType(convertibleValue, targetType, System.Globalization.CultureInfo.CurrentCulture);
                    newParameter = description.CreateParameterFromObject(valueAsChangedType);
                }
                catch (OverflowException)
                {
                    // A value that does not fit, such as a double too large for an int, is
                    // reported as a type mismatch.
                    throw CreateTypeMismatchArgumentException(parameterName, value, sourceType, targetType);
                }
            }
            else
            {
                throw CreateTypeMismatchArgumentException(parameterName, value, sourceType, targetType);
            }

            SetParameter(newParameter);
        }

        private static ArgumentException CreateTypeMismatchArgumentException(string parameterName, object value, Type actualType, Type expectedType)
        {
            return new ArgumentException($"Cannot set value {value} of type {actualType} to parameter {parameterName} of type {expectedType}");
        }

        private void SetParameter(IParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            CheckParameter(parameter.Name);
            IParameter existingParameter = _parameters.Find(p => p.Name == parameter.Name);

            if (existingParameter != null)
            {
                // The existing parameter object is kept so that references to it stay valid; only
                // its value is replaced.
                existingParameter.Value = parameter.Value; // Just overriding the value of the existing parameter is much better to guarantee that all references stay valid!
                return;
            }

            _parameters.Add(parameter);
        }
    }
}
