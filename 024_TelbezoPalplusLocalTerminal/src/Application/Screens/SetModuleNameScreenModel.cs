using System.Linq;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Enters the name of a module.
    /// </summary>
    public class SetModuleNameScreenModel : EnterTextScreenModel
    {
        /// <summary>
        /// Checks that the name is not empty and has no character a machine object name cannot
        /// have; a wrong name is reported.
        /// </summary>
        public bool ValidateChildMachineObjectName()
        {
            string name = Text.Trim();
            if (name.Length > 0 && name.All(character => char.IsLetterOrDigit(character) || character == ' ' || character == '_' || character == '-'))
            {
                return true;
            }

            var controller = Controller;
            if (controller != null)
            {
                ScreenHelper.ShowErrorDialog(controller.TerminalShell, controller.DefaultDialogTitle, TerminalResources.StatusText_EnterName);
            }

            return false;
        }
    }
}
