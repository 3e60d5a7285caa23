namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the date and time setting.
    /// </summary>
    public class SetDateTimeScreenView : SimpleScreenView
    {
    }
}
