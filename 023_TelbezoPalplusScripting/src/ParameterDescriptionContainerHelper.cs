namespace Telbezo.Palplus.Scripting
{
    using System;
    using System.Collections.Generic;
    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary >
    ///   This class is useful to implement standard functionality of an <see cref=" IParameterDescriptionContainer" />.
    /// </summary >
    internal class ParameterDescriptionContainerHelper
    {
        private readonly List<IParameterDescription> _descriptions;

        /// <summary>
        ///   Creates an instance of this class and initializes it with the given list of descriptions.
        /// </summary>
        /// <param name="descriptions">
        ///   The descriptions with that this instance is initialized.
        /// </param>
        public ParameterDescriptionContainerHelper(List<IParameterDescription> descriptions) =>
            _descriptions = descriptions;

        /// <summary>
        ///   Indicates whether this container defines a parameter with the given name. Refer to #GetParameter for
        /// a more details about the underlying process.
        /// </summary>
        /// <param name="parameterName">
        ///   The name that uniquely identifies the parameter description whose existance is to
        ///   be checked by this method.
        /// </param>
        /// <returns>
        ///   True if container defines a parameter with the specified name, otherwise false.
        /// </returns>
        public bool HasParameter(string parameterName) =>
            _descriptions.Exists(p => ((IScriptParameterDescription)p).QualifiedName == parameterName);

        /// <summary>
        /// The live list is returned, so callers see any later change to it.
        /// </summary>
        public IEnumerable<IParameterDescription> ParameterDescriptions =>
            _descriptions;

        public int ParameterCount =>
            _descriptions.Count;

        /// <summary>
        /// The name has been checked before the lookup, so Find always returns a description here.
        /// </summary>
        public IParameterDescription GetParameterDescription(string parameterName)
        {
            CheckParameter(parameterName);
            return _descriptions.Find(p => ((IScriptParameterDescription)p).QualifiedName == parameterName);
        }

        public IParameterDescription GetParameterDescription(string parameterName, Type t)
        {
            CheckParameter(parameterName, t);
            return _descriptions.Find(p => ((IScriptParameterDescription)p).QualifiedName == parameterName);
        }

        private void CheckParameter(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!HasParameter(parameterName))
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

            if (!HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }

            Type valueType = GetParameterDescription(parameterName).ValueType;

            // The value type has to match exactly, with no exception made for Quantity, unlike the
            // parameter container's check.
            if (valueType != type)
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
}
