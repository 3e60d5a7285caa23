namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module name being entered.
    /// </summary>
    public class SetModuleNameScreenView : EnterTextScreenView
    {
    }
}
