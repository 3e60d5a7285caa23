namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// defines reasons for service issues and service messages
    /// </summary>
    public enum ServiceIssueReasons
    {
        /// <summary>
        /// A required module is not present.
        /// </summary>
        MissingModule,
        IncompleteModule
    }
}
