namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// defines kind of process that handles all screens
    /// </summary>
    enum SetupProcess
    {
        /// <summary>
        /// Origin is zero, so it is the default value.
        /// </summary>
        Origin = 0,
        Extent
    }
}
