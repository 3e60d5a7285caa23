namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows an illustrated instruction page.
    /// </summary>
    public class IllustratedInstructionScreenView : SimpleScreenView
    {
    }
}
