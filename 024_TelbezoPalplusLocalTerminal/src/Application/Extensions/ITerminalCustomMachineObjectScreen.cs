/*
 * Lets an extension for given machine object types supply a custom screen, returning a matching
 * view and model together for one machine object.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    using Telbezo.Palplus.LocalTerminal.UIFramework;
    using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
    using Telbezo.Palplus.PalPlusApi;


    /// <summary>
    /// adds a custom machine object screen
    /// </summary>
    public interface ITerminalCustomMachineObjectScreen : ITerminalMachineObjectExtension, ITerminalExtension
    {
        void CreateScreen(IMachineObjectData dataObject, out AbstractScreenView screenView, out AbstractScreenModel screenModel);
    }
}
