namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// defines the screens for navigation
    /// </summary>
    public enum NavigateScreen
    {
        /// <summary>
        /// Returns to the start page.
        /// </summary>
        HomeScreen = 0,

        /// <summary>
        /// Returns to the screen shown before this one.
        /// </summary>
        PreviousScreen = 1
    }
}
