using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  Facilitates access to the script cache.
    /// </summary>
    public interface IScriptCache
    {
        /// <summary>
        ///  Retrieves whether a script for this hash is cached.
        /// </summary>
        bool Contains(string scriptHash);

        /// <summary>
        ///  Retrieves a script from the cache, if present.
        /// </summary>
        /// <param name="scriptHash"> The current hash key to be looked up. </param>
        /// <param name="entry"> The data in case of availability in the cache. </param>
        /// <returns> True if data is avaiable, false otherwise </returns>
        bool Get(string scriptHash, out IHashableScript entry);

        /// <summary>
        ///  Adds or updates a script cache entry.
        /// </summary>
        /// <param name="scriptHash"> The hash to use for the entry in question. </param>
        /// <param name="scriptSource"> The script source. </param>
        /// <param name="methodParameters"> The method parameter associated. </param>
        void AddOrUpdate(string scriptHash, IScriptSource scriptSource, IEnumerable<IScriptParameter> methodParameters);
    }
}
