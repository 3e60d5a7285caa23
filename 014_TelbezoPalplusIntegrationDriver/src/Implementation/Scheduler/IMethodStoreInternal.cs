using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Modules.Updateable;
using Telbezo.Palplus.Integration.Driver.Scheduler;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Internal method store interface used by the PalPlus ScriptApiLayer.
    /// </summary>
    internal interface IMethodStoreInternal
    {
        /// <summary>
        ///     Gets or sets a value indicating which GC is deployed with this MethodStore
        /// </summary>
        string GCName { get; set; }

        /// <summary>
        ///     Gets all available method names from the configuration.
        /// </summary>
        /// <value>The available method names.</value>
        IEnumerable<string> MethodNames { get; }

        /// <summary>
        ///     Adds a new cycle to the method store
        /// </summary>
        void AddCycle(string cycleName, MethodDefinition cycleConfiguration);

        /// <summary>
        ///     Clears this instance.
        /// </summary>
        void Clear();

        /// <summary>
        ///     Gets the method configuration for the specified cycle name.
        /// </summary>
        /// <param name="cycleName">Name of the cycle.</param>
        /// <returns>A method adapter, or null if the cycle is not addressable via this method store instance.</returns>
        MethodConfiguration GetMethodConfiguration(string cycleName);

        /// <summary>
        ///     Determines whether the specified buildin cycle name is available.
        /// </summary>
        /// <param name="cycleName">Name of the buildin cycle.</param>
        /// <returns><c>true</c> if a buildin cycle with the specified name exists; otherwise, <c>false</c>.</returns>
        bool HasBuiltInCycle(string cycleName);

        /// <summary>
        ///     Determines whether the specified cycle is available.
        /// </summary>
        /// <param name="cycleName">Name of the cycle.</param>
        /// <returns><c>true</c> if a cycle with the specified name or any base cycles of that type exists; otherwise, <c>false</c>.</returns>
        bool HasCycle(string cycleName);

        /// <summary>
        ///     Removes a cycle to the method store
        /// </summary>
        void RemoveCycle(string cycleName);
    }

}
