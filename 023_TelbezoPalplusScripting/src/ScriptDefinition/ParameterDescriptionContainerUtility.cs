using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    /// <summary>
    /// The description lookup of a parameter description container whose descriptions are kept in
    /// a dictionary by name.
    /// </summary>
    internal static class ParameterDescriptionContainerUtility<T>
        where T : IParameterDescription
    {
        /// <exception cref="ArgumentException">The name is null or empty.</exception>
        /// <exception cref="PalResourceNotAvailableException">No description has the name.</exception>
        public static T GetParameterDescription(IDictionary<string, T> descriptions, string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            T description;
            if (!descriptions.TryGetValue(parameterName, out description))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
            return description;
        }
    }
}
