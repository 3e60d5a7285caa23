using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Base contract that IActivity extends. Parameters are reached three ways: the untyped
    /// indexer, GetValue&lt;T&gt;, and the Parameters collection. Definition tells which parameter
    /// names are valid. Option-enumeration parameters also expose their option name through
    /// GetOptionsEnumerationName.
    /// </summary>
    public interface IDriverObject
    {
        /// <summary>
        /// Guid identity of the instance, kept separate from its Name.
        /// </summary>
        Guid ObjectId
        {
            get;
        }

        /// <summary>
        /// Gets the name of this instance.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Gets the object type name of this instance
        /// </summary>
        string TypeName
        {
            get;
        }

        /// <summary>
        /// Gets the description of this instance.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// Gets or sets the value of the parameter. if the parameter value is an quantity so returns a <see cref="Telbezo.Palplus.Integration.Driver.Entities.Quantity"/> object.
        /// </summary>
        /// <param name="parameterName">The name o the parameter to get or set.</param>
        /// <returns>value of the given parameter.</returns>
        object this[string parameterName] { get; set; }

        /// <summary>
        /// Returns the value of an parameter.
        /// </summary>
        /// <typeparam name="T">Type of returned value.</typeparam>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <returns>Typed value of the parameter.</returns>
        T GetValue<T>(string parameterName);

        /// <summary>
        /// Get the names of all variables of a given options enumeration parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter that has been defined as options enumeration.</param>
        /// <returns>Pal unique name of the variables of a options enumeration parameter.</returns>
        object GetOptionsEnumerationName(string parameterName);
        
        /// <summary>
        /// Gets the parameter collection.
        /// </summary>
        IParameterCollection Parameters { get; }

        /// <summary>
        /// Gets teh parameter definition of this instance.
        /// </summary>
        IParameterDefinitionContainer Definition { get; }

    }
}
