using Telbezo.Palplus.LocalTerminal.UIFramework.ExtensionFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework;



namespace Telbezo.Palplus.LocalTerminal.Application.Extensions
{
    using Main;

    /// <summary>
    /// controls the appearance of the terminals Start Page
    /// </summary>
    public interface ITerminalMainMenuExtension : ITerminalExtension
    {
        /// <summary>
        /// gets the user action
        /// </summary>
        IUserAction GetUserAction(ControllerBase controller);
    }
}
