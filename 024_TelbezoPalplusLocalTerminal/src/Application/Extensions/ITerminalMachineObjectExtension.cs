using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// specifies the extension to act as some machine object specific function
    /// </summary>
    public interface ITerminalMachineObjectExtension : ITerminalExtension
    {
        /// <summary>
        /// gets the machine object types supported by this extension
        /// </summary>
        IEnumerable<MachineObjectReference> Targets { get; }
    }
}
