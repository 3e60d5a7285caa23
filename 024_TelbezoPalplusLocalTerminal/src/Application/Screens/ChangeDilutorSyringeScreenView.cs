namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the dilutor syringe change page.
    /// </summary>
    public class ChangeDilutorSyringeScreenView : SimpleScreenView
    {
    }
}
