namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module teaching page.
    /// </summary>
    public class ModuleTeachScreenView : SimpleScreenView
    {
    }
}
