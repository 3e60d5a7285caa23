/*
 * Holds a named parameter value that is either a unit-bearing Quantity or a plain object, and
 * routes every read through UnitConverter, so Value, Unit and the GetValue overloads all see the
 * same stored object.
 */
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class ParameterOption : IParameterOption
    {
        private readonly object valueObject;

        internal ParameterOption(string name, object value)
        {
            Name = name;
            valueObject = value;
        }

        public string Name { get; private set; }

        public object Value
        {
            get
            {
                return UnitConverter.ToValue(valueObject);
            }
        }

        public T GetValue<T>()
        {
            var innerValue = UnitConverter.ToValue(valueObject);
            // The type test runs on the unwrapped value, so for a Quantity, T must match the
            // magnitude's type, not Quantity; a null value reports "none".
            if (!(innerValue is T))
            {
                throw new DriverException(string.Format("The parameter type {0} is not of the requested type {1}.", innerValue != null ? innerValue.GetType().Name : "none", typeof(T)));
            }
            return (T)innerValue;
        }

        public double GetValue(string unit)
        {
            // Passes the raw stored object, so a Quantity's own unit takes part in the conversion.
            return UnitConverter.ConvertTo(valueObject, unit);
        }

        public string Unit
        {
            get
            {
                return UnitConverter.GetUnit(valueObject);
            }
        }
    }
}
