using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Method definition from from which defines a method as an executable script, or a built-in method
    /// from PAL++ driver
    /// </summary>
    public interface IMethodDefinition
    {

        /// <summary>
        /// Gets the name of the cycle.
        /// </summary>
        /// <value>The name of the cycle.</value>
        string CycleName { get; }

        /// <summary>
        /// Gets the script entry point.
        /// <para>This  informationis is only relevant for determining the return type, but is not used.</para>
        /// </summary>
        /// <value>The name of the script entry point method.</value>
        string EntryPoint { get; }

        /// <summary>
        /// Gets the type of the return value.
        /// </summary>
        /// <value>The type of the return value.</value>
        string ReturnType { get; }

        /// <summary>
        /// Gets a value indicating whether this cycle has return value or not.
        /// </summary>
        /// <value><c>true</c> if this instance has return value; otherwise, <c>false</c>.</value>
        bool HasReturnValue { get; }

        /// <summary>
        /// Gets the method description.
        /// </summary>
        /// <value>The method description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the version of the script.
        /// </summary>
        /// <value>The version number of the script.</value>
        string ScriptVersion { get; }

        /// <summary>
        /// Gets the plain text hash.
        /// </summary>
        /// <value>The plain text hash.</value>
        string PlainTextHash { get; }

        /// <summary>
        /// Gets the sample parameter with the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The parameter, or <c>null</c> if there is no parameter with the specified name.</returns>
        IParameterDefinition GetSampleParameter(string name);

        /// <summary>
        /// Gets the method parameter with the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The parameter, or <c>null</c> if there is no parameter with the specified name.</returns>
        IParameterDefinition GetMethodParameter(string name);

        /// <summary>
        /// Gets the method group.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        IMethodCategoryGroup GetMethodGroup(string name);

        /// <summary>
        /// Gets the default configuration for the sample configuration of this cycle.
        /// </summary>
        /// <returns>the method parameter collection with default values</returns>
        ParameterCollection GetDefaultConfiguration();

        /// <summary>
        /// Gets the method's meta data.
        /// </summary>
        /// <value>The meta data.</value>
        ParameterCollection Metadata { get; }

        /// <summary>
        /// Gets the method parameters.
        /// </summary>
        /// <value>The method parameters.</value>
        IEnumerable<IParameterDefinition> MethodParameters { get; }

        /// <summary>
        /// Gets the sample parameters.
        /// </summary>
        /// <value>The sample parameters.</value>
        IEnumerable<IParameterDefinition> SampleParameters { get; }

        /// <summary>
        /// Gets the method parameter category groups.
        /// </summary>
        /// <value>The method parameter category groups.</value>
        IEnumerable<IMethodCategoryGroup> MethodParameterCategoryGroups { get; }
    }
}
