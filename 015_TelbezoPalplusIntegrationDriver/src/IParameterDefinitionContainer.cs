using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Holds parameter definitions only. Values live in IParameterCollection.
    /// </summary>
    public interface IParameterDefinitionContainer : IEnumerable<IParameterDefinition>
    {
        /// <summary>
        /// With the square-bracket-notation can be read the definition of a parameter that is defined in the module.
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <returns>
        /// Returns the parameter definition. If the parameter is an options enumeration
        /// so it returns the option name as string; if the parameter and unit are primitive but the parameter is not an options enumeration so it returns the value as <typeparamref name="double"/> value.
        /// </returns>
        IParameterDefinition this[string parameterName] { get; }

        /// <summary>
        /// Gets the name of the contianer
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Determine if a parameter with the given name is defined in thsi drivers container, i.e. module, activity...
        /// </summary>
        /// <param name="parameterName">The name of the parameter</param>
        /// <returns>True if the parameter exists, otherwise false</returns>
        bool HasParameter(string parameterName);

        int ParameterCount { get; }

        IParameterDefinition GetParameterDefinition(string parameterName);

        /// <summary>
        /// Two type tests: by module interface, or by type description string.
        /// </summary>
        bool IsType<T>() where T: IModule;
        bool IsType(string typeDescription);

        /// <summary>
        /// Capability checks by name or by ICapability type. InheritedCapabilities lists the names.
        /// </summary>
        bool HasCapability(string capabilityName);
        bool HasCapability<T>() where T: ICapability;

        IEnumerable<string> InheritedCapabilities { get; }
    }
}
