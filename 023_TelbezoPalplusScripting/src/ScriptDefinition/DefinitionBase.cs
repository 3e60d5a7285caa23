/*
 * Abstract base that keeps a set of script parameter descriptions for a definition, keyed by name,
 * and exposes them through IParameterDescriptionContainer. Subclasses supply DefinitionName, which
 * also serves as DescriptionName, and add descriptions through AddParameterDescription. All
 * lookups delegate to ParameterDescriptionContainerUtility over the same dictionary and then cast
 * the result to the requested description type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.ContextAnalysis;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    internal abstract class DefinitionBase : IParameterDescriptionContainer
    {
        protected abstract string DefinitionName { get; }

        readonly Dictionary<string, IScriptParameterDescription> _parameterDescriptions = new Dictionary<string, IScriptParameterDescription>();
        private readonly ISampleDescriptionBuilder _builder;

        protected DefinitionBase(ISampleDescriptionBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            _builder = builder;
        }

        protected ISampleDescriptionBuilder Builder
        {
            get { return _builder; }
        }

        /// <summary>
        /// Adding is first-wins: a null, or a description whose name is already present, is dropped
        /// silently rather than replacing the existing one or throwing.
        /// </summary>
        protected void AddParameterDescription(IScriptParameterDescription parameterDescription)
        {
            if (parameterDescription != null && !_parameterDescriptions.ContainsKey(parameterDescription.Name))
            {
                _parameterDescriptions.Add(parameterDescription.Name, parameterDescription);              
            }
        }

        #region IParameterDescriptionContainer Members

        public IScriptParameterDescription GetParameterDescription(string parameterName)
        {
            // Goes through the explicit interface implementation below. The `as` cast gives null
            // when the found description is not an IScriptParameterDescription.
            return ((IParameterDescriptionContainer)this).GetParameterDescription(parameterName) as IScriptParameterDescription;
        }

        public ScriptParameterDescription<T> GetParameterDescription<T>(string parameterName)
            where T : System.IComparable<T>, System.IEquatable<T>
        {
            // The `as` cast gives null when the found description is not a
            // ScriptParameterDescription of this T, for example when an int is requested from a
            // double description.
            return ((IParameterDescriptionContainer)this).GetParameterDescription(parameterName)
            as ScriptParameterDescription<T>;
        }

        IParameterDescription IParameterDescriptionContainer.GetParameterDescription(string parameterName)
        {
            return ParameterDescriptionContainerUtility<IScriptParameterDescription>.GetParameterDescription(_parameterDescriptions, parameterName);
        }

        IParameterDescription<T> IParameterDescriptionContainer.GetParameterDescription<T>(string parameterName)
        {
            // Unlike the public generic overload, this uses a direct cast, so a description of a
            // different type throws InvalidCastException instead of giving null.
            return (IParameterDescription<T>)ParameterDescriptionContainerUtility<IScriptParameterDescription>.GetParameterDescription(_parameterDescriptions, parameterName);
        }

        string IParameterDescriptionContainer.DescriptionName
        {
            get
            {
                return DefinitionName;
            }
        }

        public bool HasParameter(string parameterName)
        {
            return _parameterDescriptions.ContainsKey(parameterName);
        }

        public int ParameterCount
        {
            get { return _parameterDescriptions.Count; }
        }

        IEnumerable<IParameterDescription> IParameterDescriptionContainer.ParameterDescriptions
        {
            get { return _parameterDescriptions.Values.Cast<IParameterDescription>(); }
        }

        public IEnumerable<IScriptParameterDescription> ParameterDescriptions
        {
            get { return _parameterDescriptions.Values; }
            // Setting replaces the whole set. It clears first, treats null as empty, and re-adds
            // each entry through AddParameterDescription, so null entries are skipped and
            // duplicate names keep their first occurrence.
            set
            {
                _parameterDescriptions.Clear();
                if (value != null)
                {
                    foreach (var parameterDefinition in value)
                    {
                        AddParameterDescription(parameterDefinition);
                    }
                }
            }
        }

        #endregion
    }
}
