namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the pending system messages.
    /// </summary>
    public class PendingMessagesScreenView : SimpleScreenView
    {
    }
}
