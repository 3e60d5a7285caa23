using System.Collections.Generic;
using Telbezo.Palplus.Base.Extensions;

namespace Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework
{
    /// <summary>
    /// denotes the provider of one or more extensions for the terminal.
    /// Extension providers must conform to the requirements of the base extension interface.
    /// This interface requires the extension provider to provide the list of extension
    /// instances.
    /// </summary>
    public interface ITerminalExtensionProvider : IExtensionProvider
    {
        /// <summary>
        /// gets the list of extensions this provider is responsible for
        /// </summary>
        IEnumerable<ITerminalExtension> GetLocalTerminalExtensions();
    }
}
