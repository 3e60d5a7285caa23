/*
 * Reads and writes the values of parameters kept in a caller-owned dictionary, and checks each
 * name and type against a description container first. Every public value method runs
 * CheckParameter, then FindKey, which matches a key ignoring case, and then TryGetValueInternal or
 * SetValueInternal. Reads fall back to the description's default, and the Get forms turn a missing
 * value into an exception. Quantity access converts between a Quantity and the plain double stored
 * for it in the SI unit of the parameter's unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// The value access of a parameter container whose parameters are kept in a dictionary by
    /// name and described by a description container. Names are matched ignoring case. A
    /// parameter that is not set gives the default of its description. Quantities are stored as
    /// double values in the SI unit of the parameter's unit.
    /// </summary>
    public static class ParameterContainerUtility
    {
        public static bool TryGetValue<T>(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, out T value) where T : IComparable<T>, IEquatable<T>
        {
            // The type check runs before the lookup, so a wrong T throws even when no value is
            // stored.
            CheckParameter(descriptions, parameterName, typeof(T));

            object stored;
            if (TryGetValueInternal(descriptions, parameters, parameterName, out stored))
            {
                // A stored value of another runtime type makes this unboxing cast throw
                // InvalidCastException.
                value = (T)stored;
                return true;
            }

            // False means there is neither a stored value nor a default.
            value = default(T);
            return false;
        }

        public static bool TryGetValue(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, out object value)
        {
            // Only the name is checked here, and the value comes back with whatever type it was
            // stored with.
            CheckParameter(descriptions, parameterName);
            return TryGetValueInternal(descriptions, parameters, parameterName, out value);
        }

        /// <exception cref="PalResourceNotAvailableException">The parameter is unknown, or it is not set and has no default.</exception>
        public static T GetValue<T>(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName) where T : IComparable<T>, IEquatable<T>
        {
            T value;
            if (!TryGetValue(descriptions, parameters, parameterName, out value))
            {
                // Reached only for a known name that has no stored value and no default, because
                // unknown names already threw in CheckParameter.
                throw NotInitialized(parameterName);
            }
            return value;
        }

        /// <exception cref="PalResourceNotAvailableException">The parameter is unknown, or it is not set and has no default.</exception>
        public static object GetValue(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName)
        {
            object value;
            if (!TryGetValue(descriptions, parameters, parameterName, out value))
            {
                throw NotInitialized(parameterName);
            }
            return value;
        }

        public static bool TryGetQuantity(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, out Quantity quantity)
        {
            // The parameter must be declared as double, the only type a quantity can be read from.
            CheckParameter(descriptions, parameterName, typeof(Quantity));

            object stored;
            if (TryGetValueInternal(descriptions, parameters, parameterName, out stored))
            {
                // The stored number is taken as an SI value, and the SI unit of the description's
                // unit is attached to it.
                quantity = new Quantity((double)stored, descriptions.GetParameterDescription(parameterName).Unit.SIUnit);
                return true;
            }

            // Quantity.Empty is returned together with false.
            quantity = Quantity.Empty;
            return false;
        }

        /// <exception cref="PalResourceNotAvailableException">The parameter is unknown, or it is not set and has no default.</exception>
        public static Quantity GetQuantity(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName)
        {
            Quantity quantity;
            if (!TryGetQuantity(descriptions, parameters, parameterName, out quantity))
            {
                throw NotInitialized(parameterName);
            }
            return quantity;
        }

        public static void SetValue(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, object value)
        {
            // Only the name is checked, so any object can be handed on for a known parameter. Its
            // type is left to the parameter or description that receives it.
            CheckParameter(descriptions, parameterName);
            SetValueInternal(descriptions, parameters, parameterName, value);
        }

        public static void SetValue<T>(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, T value) where T : IComparable<T>, IEquatable<T>
        {
            // T must equal the declared value type exactly.
            CheckParameter(descriptions, parameterName, typeof(T));
            SetValueInternal(descriptions, parameters, parameterName, value);
        }

        /// <summary>
        /// Stores the quantity's SI value.
        /// </summary>
        /// <exception cref="PalInvalidResourceException">The unit of the quantity is not compatible with the parameter's unit.</exception>
        public static void SetQuantity(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, Quantity value)
        {
            CheckParameter(descriptions, parameterName, typeof(Quantity));

            var unit = descriptions.GetParameterDescription(parameterName).Unit;
            // The description's unit decides compatibility, and an incompatible unit throws before
            // anything is stored.
            if (!unit.IsUnitCompatible(value.Unit))
            {
                throw new PalInvalidResourceException(string.Format("The unit [{0}] of parameter {1} is not compatible with target Unit [{2}]", unit, parameterName, value.Unit));
            }

            // Only the quantity's ValueSI is stored and its unit is dropped. TryGetQuantity
            // attaches the SI unit again on reading.
            SetValueInternal(descriptions, parameters, parameterName, value.ValueSI);
        }

        public static IEnumerable<IParameter> GetParameters(IDictionary<string, IParameter> parameters)
        {
            // The stored parameters come back as they are, with no defaults added for parameters
            // that were never set.
            return parameters.Values;
        }

        /// <summary>
        /// Returns the stored parameter, or null when none is stored under the name.
        /// </summary>
        public static IParameter GetParameter(IDictionary<string, IParameter> parameters, string parameterName)
        {
            // The first key equal to the name ignoring case is used, so when two keys differ only
            // in case, just one of them is found.
            var key = FindKey(parameters, parameterName);
            return key != null ? parameters[key] : null;
        }

        /// <exception cref="PalResourceNotAvailableException">No parameter is stored under the name.</exception>
        public static Parameter<T> GetParameter<T>(IDictionary<string, IParameter> parameters, string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            var parameter = GetParameter(parameters, parameterName);
            if (parameter == null)
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
            // A stored parameter of another value type makes this cast throw InvalidCastException.
            return (Parameter<T>)parameter;
        }

        /// <summary>
        /// Stores the parameter under its name, in place of one stored under the same name.
        /// </summary>
        public static void SetParameter(IDictionary<string, IParameter> parameters, IParameter parameter)
        {
            // Removing the case-insensitive match first keeps one entry per name: storing "Speed"
            // over "speed" leaves only "Speed".
            var key = FindKey(parameters, parameter.Name);
            if (key != null)
            {
                parameters.Remove(key);
            }
            parameters[parameter.Name] = parameter;
        }

        private static void CheckParameter(IParameterDescriptionContainer descriptions, string parameterName)
        {
            // Null and empty names are rejected with ArgumentException before the descriptions are
            // consulted.
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            // A null description container is treated like an unknown name.
            if (descriptions == null || !descriptions.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        /// <summary>
        /// Quantities are accepted for every double parameter; other types must match exactly.
        /// </summary>
        private static void CheckParameter(IParameterDescriptionContainer descriptions, string parameterName, Type type)
        {
            CheckParameter(descriptions, parameterName);

            var parameterType = descriptions.GetParameterDescription(parameterName).ValueType;
            // For Quantity the declared type must be double. For any other type it must be that
            // exact type, so int is refused for a long parameter.
            if (type == typeof(Quantity) ? parameterType != typeof(double) : parameterType != type)
            {
                throw new PalInvalidResourceException(string.Format("Parameter {0} is not of the specified type {1}, but {2}", parameterName, type, parameterType));
            }
        }

        private static string FindKey(IDictionary<string, IParameter> parameters, string parameterName)
        {
            // This is a linear scan over all keys, so each lookup takes time in proportion to the
            // number of parameters, whatever comparer the dictionary uses.
            return parameters.Keys.FirstOrDefault(k => StringComparer.InvariantCultureIgnoreCase.Compare(k, parameterName) == 0);
        }

        private static bool TryGetValueInternal(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, out object value)
        {
            // A stored parameter wins over the default, even when its value is null.
            var key = FindKey(parameters, parameterName);
            if (key != null)
            {
                value = parameters[key].Value;
                return true;
            }

            // CheckParameter has already confirmed the name, so the description lookup is expected
            // to succeed.
            var description = descriptions.GetParameterDescription(parameterName);
            if (description.HasDefault)
            {
                value = description.DefaultValue;
                return true;
            }

            value = null;
            return false;
        }

        private static void SetValueInternal(IParameterDescriptionContainer descriptions, IDictionary<string, IParameter> parameters,
            string parameterName, object value)
        {
            var key = FindKey(parameters, parameterName);
            // A stored parameter that has a description takes the value in place. One without a
            // description is replaced by a new parameter built from the description.
            if (key != null && parameters[key].ParameterDescription != null)
            {
                parameters[key].Value = value;
                return;
            }

            var parameter = descriptions.GetParameterDescription(parameterName).CreateParameterFromObject(value);
            if (key != null)
            {
                // The old key is removed first because its case may differ from the new
                // parameter's name, which would otherwise leave two entries for one parameter.
                parameters.Remove(key);
            }
            // The new entry is keyed by the parameter's own Name, not by the name the caller
            // passed.
            parameters[parameter.Name] = parameter;
        }

        private static PalResourceNotAvailableException NotInitialized(string parameterName)
        {
            return new PalResourceNotAvailableException(string.Format("The parameter {0} has not been initialized and contains no default value.", parameterName));
        }
    }
}
