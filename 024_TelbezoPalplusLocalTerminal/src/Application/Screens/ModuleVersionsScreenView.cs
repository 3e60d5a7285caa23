namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module versions.
    /// </summary>
    public class ModuleVersionsScreenView : SimpleScreenView
    {
    }
}
