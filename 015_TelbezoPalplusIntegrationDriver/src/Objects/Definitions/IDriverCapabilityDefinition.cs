using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Objects.Definitions
{
    /// <summary>
    /// i.e. driver capability definition
    /// This inheritance object belongs to a script module.
    /// </summary>
    public interface IDriverCapabilityDefinition : IParameterDefinitionContainer
    {
        //
        // Summary:
        //     Gives access to none inherited parameters only
        //
        // Returns:
        //     Collection of none inherited parameter definitions of this capability
        IEnumerable<IParameterDefinition> GetNoneInheritedParameters();


		//
        // Summary:
        //     true if this parameter is an inherited parameter
        //
        // Returns:
        //     true if in the inheritance or combined
        bool IsInheritedParameter(string parameterName);

        //  Summary:
        //     true if this capability inherits from the given capability
        //
        // Returns:
        //     true if in the inheritance
        bool InheritsFrom(string capabilityName); 

        //  Summary:
        //     true if this capability implements the given capability
        //
        // Returns:
        //     true if implemented
        bool Implements(string capabilityName);
    }
}
