/*
 * Adds parameter values to the description container of DefinitionBase by implementing
 * IParameterContainer over a dictionary keyed by name. Every read and write delegates to
 * ParameterContainerUtility, passing both this object and the value dictionary, so the utility
 * sees the descriptions and the values together. Each mutating method sets IsDirty only after the
 * utility call returns, so a call that throws leaves the flag unchanged. The container name comes
 * from DefinitionName, the same name the description side uses.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    internal abstract class ParameterBase : DefinitionBase, IParameterContainer
    {
        /// <summary>
        /// Holds parameter values by name, separate from the dictionary of descriptions kept in
        /// DefinitionBase.
        /// </summary>
        readonly Dictionary<string, IParameter> _parameters = new Dictionary<string, IParameter>();

        protected ParameterBase(ISampleDescriptionBuilder builder)
            : base(builder)
        {
        }
        
        /// <summary>
        /// Becomes true on the first set that completes and is never reset in this class, so it
        /// only records that some change happened since construction.
        /// </summary>
        protected bool IsDirty { get; private set; }

        #region IParameterContainer Members

        string IParameterContainer.Name
        {
            get { return this.DefinitionName; }
        }

        /// <summary>
        /// Returns this object, so parameter values and their descriptions always come from the
        /// same definition.
        /// </summary>
        IParameterDescriptionContainer IParameterContainer.DescriptionContainer
        {
            get { return this; }
        }

        IEnumerable<IParameter> IParameterContainer.Parameters
        {
            get { return ParameterContainerUtility.GetParameters(_parameters); }
        }

        IParameter IParameterContainer.GetParameter(string parameterName)
        {
            return ParameterContainerUtility.GetParameter(_parameters, parameterName);
        }

        void IParameterContainer.SetParameter(IParameter parameter)
        {
            ParameterContainerUtility.SetParameter(_parameters, parameter);
            // Set even when the new parameter equals the old one, since no comparison is made
            // here.
            this.IsDirty = true;
        }

        Parameter<T> IParameterContainer.GetParameter<T>(string parameterName)
        {
            return ParameterContainerUtility.GetParameter<T>(_parameters, parameterName);
        }

        bool IParameterContainer.TryGetValue<T>(string parameterName, out T value)
        {
            return ParameterContainerUtility.TryGetValue(this, _parameters, parameterName, out value);
        }

        public T GetValue<T>(string parameterName)
            where T : System.IComparable<T>, System.IEquatable<T>
        {
            // T carries the same constraint as the description lookups, so it must be comparable
            // and equatable with itself, as int or double are.
            return ParameterContainerUtility.GetValue<T>(this, _parameters, parameterName);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="This method's parameters are checked in the util method.")]
        public object GetValue(string parameterName)
        {
            return ParameterContainerUtility.GetValue(this, _parameters, parameterName);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="This method's parameters are checked in the util method.")]
        public Telbezo.Palplus.Base.Units.Quantity GetQuantity(string parameterName)
        {
            return ParameterContainerUtility.GetQuantity(this, _parameters, parameterName);
        }

        bool IParameterContainer.TryGetQuantity(string parameterName, out Telbezo.Palplus.Base.Units.Quantity quantity)
        {
            return ParameterContainerUtility.TryGetQuantity(this, _parameters, parameterName, out quantity);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="This method's parameters are checked in the util method.")]
        public void SetValue(string parameterName, object value)
        {
            ParameterContainerUtility.SetValue(this, _parameters, parameterName, value);
            this.IsDirty = true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="This method's parameters are checked in the util method.")]
        public void SetQuantity(string parameterName, Telbezo.Palplus.Base.Units.Quantity value)
        {
            // Quantities go through their own utility method instead of the object-based SetValue,
            // and both paths mark the container dirty.
            ParameterContainerUtility.SetQuantity(this, _parameters, parameterName, value);
            this.IsDirty = true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="1", Justification="This method's parameters are checked in the util method.")]
        public void SetValue<T>(string parameterName, T value) where T : System.IComparable<T>, System.IEquatable<T>
        {
            ParameterContainerUtility.SetValue<T>(this, _parameters, parameterName, value);
            this.IsDirty = true;
        }
        #endregion
    }
}
