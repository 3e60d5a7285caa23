using System.Collections.Generic;
using System.Resources;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Supplies scripts and their resources from a script bundle.
    /// </summary>
    public interface IScriptExtensionProvider
    {
        /// <summary>
        /// Gets the script resources provided by this <see cref="IScriptExtensionProvider"/>.
        /// </summary>
        /// <returns>all scripts that are provided by the script bundle</returns>
        IEnumerable<ScriptResource> GetScripts();

        /// <summary>
        /// Gets the resources of the scripts and assemblies provided by this
        /// <see cref="IScriptExtensionProvider"/>.
        /// </summary>
        ResourceSet GetResources();
    }
}
