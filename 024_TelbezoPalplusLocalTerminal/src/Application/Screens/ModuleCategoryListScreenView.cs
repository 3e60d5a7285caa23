namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module category list.
    /// </summary>
    public class ModuleCategoryListScreenView : SimpleScreenView
    {
    }
}
