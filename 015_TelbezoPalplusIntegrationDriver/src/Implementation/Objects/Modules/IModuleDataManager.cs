/*
 * Internal module data access: reloading one module's driver model data, and walking the tree to a
 * parent, child modules or child references.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules
{
    internal enum ModuleFilter
    {
        Client,
        None,
        /// <summary>
        /// Officially is an alias of Client with the value 0, so both names select the same filter.
        /// </summary>
        Officially = Client,
        MachineObjectReference
    }

    internal interface IModuleDataManager
    {
        /// <summary>
        /// Esures up-to-date driver model data of the given module
        /// </summary>
        void ReloadModule(Module module);

        /// <summary>
        /// Both child queries take a ModuleFilter and a predicate on IModuleReference, even when
        /// the result is modules.
        /// </summary>
        IEnumerable<IModuleReference> GetChildReferencesInternal(IModule module, ModuleFilter applyClientFilter, Predicate<IModuleReference> predicateFilter);
        IModule GetParentInternal(IModule childModule, bool prefetchChildernParameter, ModuleFilter applyClientFilter);
        IEnumerable<IModule> GetChildModulesInternal(IModule module, bool prefetchChildernParameter, ModuleFilter applyClientFilter, Predicate<IModuleReference> predicateFilter);
    }
}
