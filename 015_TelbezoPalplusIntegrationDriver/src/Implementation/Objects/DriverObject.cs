using System;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects
{
    /// <summary>
    /// Common base of the driver's model objects (modules and activities): identity, parameter
    /// values and the parameter definitions of the object's type.
    /// </summary>
    public abstract class DriverObject : IDriverObject
    {
        /// <summary>
        /// The parameter values of this object.
        /// </summary>
        protected internal readonly ParameterCollection parameters = new ParameterCollection();

        protected DriverObject()
        {
        }

        /// <summary>
        /// The driver this object belongs to; null for objects created outside a driver.
        /// </summary>
        internal IPalPlusDriverInternal Driver { get; set; }

        /// <summary>
        /// The definitions the object's definition is looked up in.
        /// </summary>
        internal DefinitionsManager DefinitionsManager { get; set; }

        public Guid ObjectId { get; internal set; }

        public string Name { get; internal set; }

        public string TypeName { get; internal set; }

        public string Description { get; internal set; }

        public object this[string parameterName]
        {
            get { return Parameters[parameterName]; }
            set { Parameters.SetValue(parameterName, value); }
        }

        public T GetValue<T>(string parameterName)
        {
            return Parameters.GetValue<T>(parameterName);
        }

        /// <summary>
        /// Non-throwing lookup of a parameter value of type T.
        /// </summary>
        public bool TryGetValue<T>(string parameterName, out T value)
        {
            return Parameters.TryGetValue(parameterName, out value);
        }

        /// <summary>
        /// The name of the option the parameter's current value stands for; the value itself when
        /// the parameter is no options enumeration or no option matches.
        /// </summary>
        public object GetOptionsEnumerationName(string parameterName)
        {
            var value = Parameters.GetObject(parameterName);
            var definition = Definition == null ? null : Definition.GetParameterDefinition(parameterName);
            if (definition == null || !definition.IsOptionsEnumeration)
            {
                return value;
            }
            var plainValue = UnitConverter.ToValue(ParameterCollection.ToPalPlusValue(value));
            var option = definition.ParameterOptions.FirstOrDefault(candidate => Equals(candidate.Value, plainValue));
            return option != null ? option.Name : value;
        }

        public virtual IParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// The definition of this object's type; null when none is known.
        /// </summary>
        public IParameterDefinitionContainer Definition
        {
            get { return ProvideDefinitionContainer(); }
        }

        /// <summary>
        /// Type test by module interface (see IParameterDefinitionContainer.IsType&lt;T&gt;).
        /// </summary>
        public bool IsType<T>() where T : IModule
        {
            return Definition != null && Definition.IsType<T>();
        }

        protected abstract IParameterDefinitionContainer ProvideDefinitionContainer();

        /// <summary>
        /// Replaces the parameter values by the given ones.
        /// </summary>
        protected internal virtual void SetParameters(ParameterCollection parameterCollection)
        {
            lock (parameters)
            {
                parameters.Clear();
                parameters.SetValues(parameterCollection);
            }
        }
    }
}
