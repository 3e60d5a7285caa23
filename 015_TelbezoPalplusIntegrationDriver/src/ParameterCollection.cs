using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using ApiQuantity = Telbezo.Palplus.Base.Units.Quantity;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Named parameter values of a module, activity, method or configuration. Each value is held in
    /// two forms: the driver form handed to callers (Quantity, EuclideanVector, IModuleReference,
    /// ...) and the PalPlus form handed to the machine services (Base Quantity, Vector,
    /// MachineObjectReference, ...).
    /// </summary>
    public class ParameterCollection : IParameterCollection
    {
        /// <summary>
        /// One parameter value in its driver and its PalPlus form.
        /// </summary>
        public class ParameterValue
        {
            internal ParameterValue(object value, object palPlusValue, DriverParameterValueHandling valueHandling)
            {
                Value = value;
                PalPlusValue = palPlusValue;
                ValueHandling = valueHandling;
            }

            /// <summary>
            /// The value as handed to driver callers.
            /// </summary>
            public object Value { get; private set; }

            /// <summary>
            /// The value as handed to the PalPlus services.
            /// </summary>
            public object PalPlusValue { get; private set; }

            /// <summary>
            /// Whether the value was set by the driver or mapped from a PalPlus parameter container.
            /// </summary>
            internal DriverParameterValueHandling ValueHandling { get; private set; }
        }

        private readonly Dictionary<string, ParameterValue> values = new Dictionary<string, ParameterValue>();

        /// <summary>
        /// The vial the sample of these parameters is taken from; null when not resolved yet.
        /// </summary>
        public ISamplePosition SampleLocation { get; set; }

        public ParameterCollection()
        {
        }

        /// <summary>
        /// Copies all values of the other collection; a null collection gives an empty one.
        /// </summary>
        public ParameterCollection(ParameterCollection other)
        {
            if (other != null)
            {
                SetValues(other);
                SampleLocation = other.SampleLocation;
            }
        }

        #region Conversion

        /// <summary>
        /// PalPlus form to driver form.
        /// </summary>
        internal static object ToDriverValue(object palPlusValue)
        {
            if (palPlusValue is ApiQuantity)
            {
                return new Quantity((ApiQuantity)palPlusValue);
            }
            if (palPlusValue is Vector)
            {
                return new EuclideanVector((Vector)palPlusValue);
            }
            if (palPlusValue is Cuboid)
            {
                return new EuclideanCuboid((Cuboid)palPlusValue);
            }
            var reference = palPlusValue as MachineObjectReference;
            if (reference != null)
            {
                return new ModuleReference(reference);
            }
            return palPlusValue;
        }

        /// <summary>
        /// Driver form to PalPlus form.
        /// </summary>
        internal static object ToPalPlusValue(object value)
        {
            var quantity = value as Quantity;
            if (quantity != null)
            {
                return quantity.QuantityObject;
            }
            var vector = value as EuclideanVector;
            if (vector != null)
            {
                return vector.VectorObject;
            }
            var cuboid = value as EuclideanCuboid;
            if (cuboid != null)
            {
                return cuboid.CuboidObject;
            }
            var moduleReference = value as ModuleReference;
            if (moduleReference != null)
            {
                return moduleReference.ReferenceObject;
            }
            var module = value as Module;
            if (module != null)
            {
                return Module.GetMachineObjectReference(module) ?? (object)module;
            }
            return value;
        }

        #endregion

        #region IParameterCollection

        /// <exception cref="ArgumentException">the parameter does not exist</exception>
        public object this[string parameterName]
        {
            get
            {
                ParameterValue parameterValue;
                if (!values.TryGetValue(parameterName, out parameterValue))
                {
                    throw new ArgumentException(string.Format("The parameter {0} does not exist.", parameterName), "parameterName");
                }
                return parameterValue.Value;
            }
            set
            {
                SetValue(parameterName, value);
            }
        }

        public IEnumerable<string> ParameterNames
        {
            get { return values.Keys.ToList(); }
        }

        public int Count
        {
            get { return values.Count; }
        }

        public void Clear()
        {
            values.Clear();
        }

        public void SetValue(string parameterName, object value)
        {
            SetValueInternal(parameterName, value, ToPalPlusValue(value));
        }

        public void SetValue(string parameterName, double value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, IModuleReference value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, Uri value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, float value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, int value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, bool value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, string value)
        {
            SetValue(parameterName, (object)value);
        }

        public void SetValue(string parameterName, double value, string unit)
        {
            SetValue(parameterName, new Quantity(value, unit));
        }

        public void SetValue(string parameterName, Quantity quantity)
        {
            SetValue(parameterName, (object)quantity);
        }

        public void SetValue(string parameterName, EuclideanVector vector)
        {
            SetValue(parameterName, (object)vector);
        }

        public void SetValue(string parameterName, EuclideanCuboid cuboid)
        {
            SetValue(parameterName, (object)cuboid);
        }

        /// <summary>
        /// The driver form of the value; null when the parameter does not exist.
        /// </summary>
        public object GetObject(string parameterName)
        {
            ParameterValue parameterValue;
            return values.TryGetValue(parameterName, out parameterValue) ? parameterValue.Value : null;
        }

        /// <summary>
        /// The driver form of the value.
        /// </summary>
        /// <exception cref="ArgumentException">the parameter does not exist</exception>
        public object GetValue(string parameterName)
        {
            return this[parameterName];
        }

        /// <exception cref="ArgumentException">the parameter does not exist</exception>
        /// <exception cref="InvalidCastException">the value is not of type T</exception>
        public T GetValue<T>(string parameterName)
        {
            return ConvertValue<T>(this[parameterName]);
        }

        public bool TryGetValue<T>(string parameterName, out T resultValue)
        {
            resultValue = default(T);
            ParameterValue parameterValue;
            if (!values.TryGetValue(parameterName, out parameterValue) || parameterValue.Value == null)
            {
                return false;
            }
            try
            {
                resultValue = ConvertValue<T>(parameterValue.Value);
                return true;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public bool HasParameter(string name)
        {
            return values.ContainsKey(name);
        }

        public bool RemoveParameter(string parameterName)
        {
            return values.Remove(parameterName);
        }

        public bool IsQuantity(string parameterName)
        {
            return GetObject(parameterName) is Quantity;
        }

        #endregion

        /// <summary>
        /// The value of a quantity (or a plain number, taken as SI) in the given unit.
        /// </summary>
        public double GetValue(string parameterName, string unit)
        {
            return UnitConverter.ConvertTo(GetPalPlusValueObjectInternal(parameterName), unit);
        }

        /// <summary>
        /// Copies all values of the other collection into this one, replacing values of the same
        /// name.
        /// </summary>
        public void SetValues(ParameterCollection other)
        {
            if (other == null) throw new ArgumentNullException("other");
            foreach (var entry in other.values.ToList())
            {
                values[entry.Key] = entry.Value;
            }
        }

        internal ParameterValue GetParameterValueObject(string parameterName)
        {
            ParameterValue parameterValue;
            return values.TryGetValue(parameterName, out parameterValue) ? parameterValue : null;
        }

        /// <summary>
        /// The PalPlus form of the value; null when the parameter does not exist.
        /// </summary>
        internal object GetPalPlusValueObjectInternal(string parameterName)
        {
            ParameterValue parameterValue;
            return values.TryGetValue(parameterName, out parameterValue) ? parameterValue.PalPlusValue : null;
        }

        /// <summary>
        /// Sets a value given in its PalPlus form.
        /// </summary>
        internal void SetPalPlusValueObjectInternal(string parameterName, object palPlusValue)
        {
            SetValueInternal(parameterName, ToDriverValue(palPlusValue), palPlusValue);
        }

        /// <summary>
        /// Takes over the values of the PalPlus container for every parameter the definition knows.
        /// Values the driver has set itself before are kept.
        /// </summary>
        internal void SetPalPlusParameterContainer(IParameterDefinitionContainer definition, IParameterContainer container)
        {
            if (definition == null) throw new ArgumentNullException("definition");
            if (container == null) throw new ArgumentNullException("container");
            foreach (var parameter in container.Parameters)
            {
                if (parameter == null || !definition.HasParameter(parameter.Name))
                {
                    continue;
                }
                MapPalPlusValue(parameter.Name, parameter.IsQuantity ? parameter.QuantityValue : parameter.Value, MapParameterBehavior.OverrideIfNotDriverCalculated);
            }
        }

        private void MapPalPlusValue(string parameterName, object palPlusValue, MapParameterBehavior behavior)
        {
            ParameterValue existing;
            var exists = values.TryGetValue(parameterName, out existing);
            switch (behavior)
            {
                case MapParameterBehavior.SetOnce:
                case MapParameterBehavior.DoNothingIfExisting:
                    if (exists)
                        return;
                    break;
                case MapParameterBehavior.OverrideIfNotDriverCalculated:
                    if (exists && existing.ValueHandling == DriverParameterValueHandling.DriverCalculatedValue)
                        return;
                    break;
            }
            values[parameterName] = new ParameterValue(ToDriverValue(palPlusValue), palPlusValue, DriverParameterValueHandling.PalPlusValue);
        }

        private void SetValueInternal(string parameterName, object value, object palPlusValue)
        {
            if (parameterName == null) throw new ArgumentNullException("parameterName");
            values[parameterName] = new ParameterValue(value, palPlusValue, DriverParameterValueHandling.DriverCalculatedValue);
        }

        /// <summary>
        /// The PalPlus forms of all values by name.
        /// </summary>
        internal IDictionary<string, object> ToPalPlusDictionaryValues()
        {
            return values.ToDictionary(entry => entry.Key, entry => entry.Value.PalPlusValue);
        }

        /// <summary>
        /// A collection of the given PalPlus values; with ignoreNullValues null values are left out.
        /// </summary>
        internal static ParameterCollection FromPalPlusDictionaryValues(IDictionary<string, object> palPlusValues, bool ignoreNullValues = true)
        {
            var collection = new ParameterCollection();
            if (palPlusValues == null)
            {
                return collection;
            }
            foreach (var entry in palPlusValues)
            {
                if (ignoreNullValues && entry.Value == null)
                {
                    continue;
                }
                collection.SetPalPlusValueObjectInternal(entry.Key, entry.Value);
            }
            return collection;
        }

        /// <summary>
        /// Converts a driver value to T: a direct cast where the value is a T, a quantity to its
        /// value in its unit for numeric T, otherwise a conversion of IConvertible values.
        /// </summary>
        internal static T ConvertValue<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            var targetType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            var quantity = value as Quantity;
            if (quantity != null && targetType != typeof(string))
            {
                value = quantity.Value;
            }
            if (targetType.IsEnum)
            {
                return (T)(value is string ? Enum.Parse(targetType, (string)value) : Enum.ToObject(targetType, value));
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(targetType))
            {
                return (T)Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
            }
            if (targetType == typeof(string))
            {
                return (T)(object)value.ToString();
            }
            throw new InvalidCastException(string.Format("The parameter value {0} is not of the requested type {1}.", value.GetType().Name, typeof(T).Name));
        }

        public override string ToString()
        {
            return string.Join(", ", values.Select(entry => entry.Key + "=" + entry.Value.Value));
        }
    }
}
