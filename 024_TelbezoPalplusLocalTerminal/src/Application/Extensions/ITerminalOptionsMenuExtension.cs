using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Base;


namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    using Screens;

    /// <summary>
    /// specifies a Terminal extension that adds user
    /// actions the the workflows Options menu
    /// </summary>
    public interface ITerminalOptionsMenuExtension : ITerminalMachineObjectExtension
    {
        /// <summary>
        /// gets an object that represents a user action
        /// </summary>
        /// <param name="machineObjectReference"></param>
        /// <param name="screenModel"></param>
        /// <returns></returns>
        IUserAction GetUserAction(MachineObjectReference machineObjectReference, AbstractScreenModel screenModel);
    }
}
