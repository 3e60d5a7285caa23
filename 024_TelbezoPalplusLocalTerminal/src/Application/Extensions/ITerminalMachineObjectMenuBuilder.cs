using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework;


namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    /// <summary>
    /// specifies the implementation of a specific terminal machine object extension
    /// with respect to building the Actions menu
    /// </summary>
    public interface ITerminalMachineObjectMenuBuilder : 
        ITerminalMachineObjectExtension, 
        IScreenMenuBuilder
    {
        /// <summary>
        /// Screen model whose Actions menu this builder fills; set it before Build is called.
        /// </summary>
        IScreenModel ScreenModel { get; set; }
    }
}
