using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Adds parameter access and tree navigation to IModuleReference. GetParameters is documented
    /// to return a copy, so edits to it do not reach the module, whereas Parameters is the module's
    /// own collection. Child lookups return references, while GetChildObjects returns full modules.
    /// </summary>
    public interface IModule: IModuleReference
    {
        /// <summary>
        /// Gets a copy of the module parameters as <see cref="ParameterCollection"/>.
        /// </summary>
        /// <returns>Returns the copy of the module parameters container.</returns>
        ParameterCollection GetParameters();

        /// <summary>
        /// Gets the description of this module.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// With the square-bracket-notation can be read or set the value of a parameter that is defined in this module type.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>Returns the parametervalue. If the parameter is an options enumeration
        ///          so it returns the option name as string; if the parameter and unit are primitive but the parameter is not an options enumeration so it returns the value as <typeparamref name="double"/> value.
        ///          If the parameter value is an quantity so it returns a <see cref="Telbezo.Palplus.Integration.Driver.Entities.Quantity"/> object.
        /// </returns>
        object this[string parameterName]
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the parameter collection of this module.
        /// </summary>
        IParameterCollection Parameters
        {
             get;
        }

        /// <summary>
        /// Returns the option name of an options-enumeration parameter.
        /// </summary>
        object GetOptionsEnumerationName(string parameterName);

        /// <summary>
        /// Returns the value of an parameter.
        /// </summary>
        /// <typeparam name="T">Type of returned value.</typeparam>
        /// <param name="parameterName">The name of the parameter.</param>
        /// <returns>Typed value of the parameter.</returns>
        T GetValue<T>(string parameterName);

        /// <summary>
        /// Returns all child modules.
        /// </summary>
        IEnumerable<IModuleReference> Children { get;}
        
        /// <summary>
        /// Returns the parent module of this module
        /// </summary>
        IModule ParentObject { get; }

        string FullPathName { get; }
        
        /// <summary>
        /// Filters over child references. GetChildObjects takes the same kind of predicate but
        /// yields IModule instances.
        /// </summary>
        IEnumerable<IModuleReference> GetChildren(Predicate<IModuleReference> predicateFilter);

        IModuleReference GetChildByName(string moduleName);

        IEnumerable<IModuleReference> GetChildrenByType(string moduleType);

        IEnumerable<IModule> GetChildObjects(Predicate<IModuleReference> predicateFilter);

        /// <summary>
        /// Typed variant that yields only children of module type T.
        /// </summary>
        IEnumerable<T> GetChildObjects<T>() where T: IModule;

        IParameterDefinitionContainer Definition
        {
            get;
        }

        /// <summary>
        /// Type test by module interface, like IParameterDefinitionContainer.IsType&lt;T&gt;.
        /// </summary>
        bool IsType<T>() where T : IModule;
    }
}
