using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents a parameter definition found on modules, capabilities or activities.
    /// </summary>
    public interface IParameterDefinition
    {
        /// <summary>
        /// Gets the name of this parameter definition
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the display name of this parameter definition
        /// </summary>
        string DisplayName { get; }
        
        /// <summary>
        /// Gets the human readable description of this parameter definition
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the localization made description of this parameter definition if configurated.
        /// </summary>
        string HelpText { get; } 

        /// <summary>
        /// Gets the unit symbol of this parameter. Will return an empty string if there is no unit used.
        /// </summary>
        string UnitSymbol { get; }

        /// <summary>
        /// Gets the name of the type of this parameter. 
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Gets the name of the unit family of this parameter. Will return an empty string if this parameter does not have a unit.
        /// </summary>
        string UnitFamily { get; }


        /// <summary>
        /// Gets a value whether this parameter has a unit or not
        /// </summary>
        bool HasUnit { get; }

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        System.Type ValueType { get; }

        /// <summary>
        /// Gets a value whether this parameter has a lower bound, i.e. requires meta data
        /// </summary>
        bool HasBounds { get; }

        /// <summary>
        /// Gets the value of the lower bound
        /// </summary>
        object MinValue { get; }

        /// <summary>
        /// The the value of the upper bound
        /// </summary>
        object MaxValue { get; }

        /// <summary>
        /// Gets the default/recommended value
        /// </summary>
        object DefaultValue { get; }

        /// <summary>
        /// Gets a value whether this parameter is mandatory or not.
        /// </summary>
        bool IsMandatory { get; }

        /// <summary>
        /// Gets a value whether this parameter has an default value or not.
        /// If true in conjunction with optional definition and <see cref="IsMandatory"/> equals true.
        /// So the value can be empty and the <see cref="DefaultValue"/> would be asumed.
        /// </summary>
        bool HasDefault { get; }

        /// <summary>
        /// Gets a value whether this parameter is a options enumeration or not.
        /// </summary>
        bool IsOptionsEnumeration { get; }

        /// <summary>
        /// Gets a sequence of parameter options defined on this parameter definition.
        ///  </summary>
        IEnumerable<IParameterOption> ParameterOptions { get; }

        /// <summary>
        /// Reads the Min, Max or Default attribute as a double expressed in the given unit.
        /// HasBounds and HasDefault tell whether those attributes exist. ParameterAttribute values
        /// are 0, 1 and 2.
        /// </summary>
        double GetValue(ParameterAttribute property, string unit);
    }
}
