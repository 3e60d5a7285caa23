namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the status snapshot screen.
    /// </summary>
    public class CreateStatusSnapshotScreenView : SimpleScreenView
    {
    }
}
