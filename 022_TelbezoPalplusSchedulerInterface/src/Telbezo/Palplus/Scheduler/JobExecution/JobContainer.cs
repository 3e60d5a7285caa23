using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
#pragma warning disable 1591, 1573, 1574, 1570, 1587

namespace Telbezo.Palplus.Scheduler.JobExecution
{
    /// <summary>
    /// Provides data-specific access to SampleParameters.
    /// </summary>
    public class JobContainer : IParameterContainer
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(JobContainer).FullName);

        /// <summary>
        /// Holds only the parameters that were set explicitly. Unset parameters fall back to their
        /// description defaults when read, in TryGetValueInternal.
        /// </summary>
        private readonly List<IParameter> _sampleParameters = new List<IParameter>();

        /// <summary>
        /// The name must exist in the description container before any get or set. Every public
        /// accessor checks this first and throws PalResourceNotAvailableException for unknown
        /// names.
        /// </summary>
        public JobContainer(JobDescriptionContainer jobDescriptionContainer)
        {
            if (jobDescriptionContainer == null) throw new ArgumentNullException("jobDescriptionContainer");

            DescriptionContainer = jobDescriptionContainer;
        }

        /// <summary>
        /// The unique name of the container.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The description container which contains the descriptions of the parameters of this container.
        /// </summary>
        public IParameterDescriptionContainer DescriptionContainer { get; private set; }

        /// <summary>
        /// Gets the existing parameters of this description container.
        /// </summary>
        public IEnumerable<IParameter> Parameters
        {
            get { return _sampleParameters; }
        }

        /// <summary>
        /// Tries to get the parameter with the specified name from this container. If the parameter does not exist or has not been filled in yet, it will return null.
        /// </summary>
        public IParameter GetParameter(string parameterName)
        {
            CheckParameter(parameterName);
            // Lookup ignores case with the invariant culture, so "SampleIndex" and "sampleindex"
            // find the same entry. This never falls back to a default and returns null when
            // nothing is set.
            return _sampleParameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        /// <summary>
        /// Inserts a new parameter into this container or replaces an existing one.
        /// </summary>
        public void SetParameter(IParameter parameter)
        {
            SetParameterInternal(parameter);
        }

        /// <summary>
        /// Tries to get the parameter with the specified name from this container. If the parameter does not exist or has not been filled in yet, it will return null.
        /// </summary>
        public Parameter<T> GetParameter<T>(string parameterName) where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            // The type check above guarantees the description type matches T, but the stored
            // instance can still fail the cast. In that case the result is null rather than an
            // exception.
            return _sampleParameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0) as Parameter<T>;
        }

        /// <summary>
        /// Tries to get the specified value from this container. If the value is successfully retrieved, true is returned and the value is returned in out parameter value.
        /// If the parameter has not been set, the default value of the parameter description is returned; if there is no default value, an exception is thrown.
        /// </summary>
        public bool TryGetValue<T>(string parameterName, out T value) where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            object valueObject;
            // This returns false only in theory. TryGetValueInternal either returns true or throws
            // when no value and no default exist, so this method throws instead of returning
            // false.
            if (TryGetValueInternal(parameterName, out valueObject))
            {
                value = (T)valueObject;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// Retrieves a value from this container. Throws an exception if the value cannot be retrieved.
        /// If the parameter description has a default value an the parameter has not been set, the default value will be returned.
        /// </summary>
        public T GetValue<T>(string parameterName) where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            object valueObject;
            // The result is ignored because the call throws when there is no value and no default.
            // valueObject is always assigned by the time the cast runs.
            TryGetValueInternal(parameterName, out valueObject);
            return (T)valueObject;
        }

        /// <summary>
        /// Retrieves a value from this container. Throws an exception if the value cannot be retrieved.
        /// If the parameter description has a default value an the parameter has not been set, the default value will be returned.
        /// </summary>
        public object GetValue(string parameterName)
        {
            CheckParameter(parameterName);
            object valueObject;
            TryGetValueInternal(parameterName, out valueObject);
            return valueObject;
        }

        /// <summary>
        /// Retrieves a value from this container. Throws an exception if the parameter is not of type Quantity or the value cannot be retrieved.
        /// If the parameter description has a default value an the parameter has not been set, the default value will be returned.
        /// </summary>
        public Quantity GetQuantity(string parameterName)
        {
            CheckParameter(parameterName, typeof(Quantity));
            object valueObject;
            TryGetValueInternal(parameterName, out valueObject);
            // Values of Quantity parameters are stored as bare doubles in SI. The unit is
            // re-attached from the description, so 0.005 with an SI unit of metre becomes 0.005 m.
            return new Quantity((double)valueObject, DescriptionContainer.GetParameterDescription(parameterName).Unit.SIUnit);
        }

        /// <summary>
        /// Tries to get the specified value from this container. If the value is successfully retrieved, true is returned and the value is returned in out parameter value.
        /// If the parameter has not been set, the default value of the parameter description is returned; if there is no default value, an exception is thrown.
        /// </summary>
        public bool TryGetQuantity(string parameterName, out Quantity quantity)
        {
            CheckParameter(parameterName, typeof(Quantity));
            object valueObject;
            if (TryGetValueInternal(parameterName, out valueObject))
            {
                quantity = new Quantity((double)valueObject, DescriptionContainer.GetParameterDescription(parameterName).Unit.SIUnit);
                return true;
            }
            quantity = default(Quantity);
            return false;
        }

        /// <summary>
        /// Sets a value for the selected parameter. Inserts a new parameter or updates an existing one.
        /// </summary>
        public void SetValue(string parameterName, object value)
        {
            CheckParameter(parameterName);
            SetValueInternal(parameterName, value);
        }

        /// <summary>
        /// Sets a quantity as value for the selected parameter. Inserts a new parameter or updates an existing one.
        /// </summary>
        public void SetQuantity(string parameterName, Quantity value)
        {
            CheckParameter(parameterName, typeof(Quantity));
            // Only the SI number is stored, so the original display unit is dropped. For example,
            // 5 mm is stored as 0.005.
            SetValueInternal(parameterName, value.ValueSI);
        }

        /// <summary>
        /// Sets a value for the selected parameter. Inserts a new parameter or updates an existing one.
        /// </summary>
        public void SetValue<T>(string parameterName, T value) where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            SetValueInternal(parameterName, value);
        }

        /// <summary>
        /// Checks whether a parameter with the specified name exists in the description container.
        /// </summary>
        private void CheckParameter(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!DescriptionContainer.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        /// <summary>
        /// Checks whether parameter with the specified name and type exists in the description container.
        /// </summary>
        private void CheckParameter(string parameterName, Type type)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!DescriptionContainer.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }

            // Type checks compare against the description, not the stored value. Quantity is
            // accepted only for parameters whose value type is double; other types must match
            // exactly.
            var parameterType = DescriptionContainer.GetParameterDescription(parameterName).ValueType;
            if (type == typeof(Quantity))
            {
                if (parameterType != typeof(double)) throw new PalInvalidResourceException(string.Format("Parameter {0} is not of type double, but {1}, and therefore not compatible with Quantity", parameterName, parameterType));
            }
            else if (parameterType != type)
            {
                throw new PalInvalidResourceException(string.Format("Parameter {0} is not of the specified type {1}, but {2}", parameterName, type, parameterType));
            }
        }

        /// <summary>
        /// Lookup order is the explicitly set value first, then the description default, else it
        /// throws. A set value of null still counts as present and is returned.
        /// </summary>
        private bool TryGetValueInternal(string parameterName, out object value)
        {
            // find sample parameter
            var parameter = _sampleParameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
            if (parameter != null)
            {
                // if sample parameter contains value return it
                value = parameter.Value;
                return true;
            }

            // if sample parameter does not exit, check the parameter description
            var description = DescriptionContainer.GetParameterDescription(parameterName);

            // if parameter description contains a default value return this
            if (description.HasDefault)
            {
                value = description.DefaultValue;
                return true;
            }

            // otherwise throw
            throw new PalResourceNotAvailableException("The parameter " + parameterName + " has not been initialized and contains no default value.");
        }

        private void SetValueInternal(string parameterName, object value)
        {
            var machineObjectReference = value as MachineObjectReference;
            // References that point to a description rather than an instance are rejected before
            // anything is stored.
            if (machineObjectReference != null && machineObjectReference.IsDescriptionReference)
            {
                throw new PalInvalidResourceException("Only MachineObjectReferences to MachineObjects can be set as a parameter value");
            }

            var parameter = _sampleParameters.FirstOrDefault(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
            if (parameter != null)
            {
                // set value in existing parameter
                parameter.Value = value;
            }
            else
            {
                // create new parameter
                SetParameterInternal(DescriptionContainer.GetParameterDescription(parameterName).CreateParameterFromObject(value));
            }
        }

        private void SetParameterInternal(IParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // SetParameter skips the type check and only verifies the name. A matching parameter
            // gets the incoming value copied in; its instance is not replaced.
            CheckParameter(parameter.Name);

            var existingParameter = _sampleParameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameter.Name) == 0);
            if (existingParameter != null)
            {
                // set value in existing parameter
                existingParameter.Value = parameter.Value;
            }
            else
            {
                _sampleParameters.Add(parameter);
            }
        }
    }
}
