namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the service issues.
    /// </summary>
    public class ServiceIssuesScreenView : SimpleScreenView
    {
    }
}
