namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the manual tool or syringe change page.
    /// </summary>
    public class ChangeToolOrSyringeScreenView : SimpleScreenView
    {
    }
}
