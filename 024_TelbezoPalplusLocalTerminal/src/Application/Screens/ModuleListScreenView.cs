namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module list.
    /// </summary>
    public class ModuleListScreenView : SimpleScreenView
    {
    }
}
