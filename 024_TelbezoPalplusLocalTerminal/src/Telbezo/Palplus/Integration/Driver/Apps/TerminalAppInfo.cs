using System;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// Define Application initial prop info
    /// </summary>
    public static class TerminalAppInfo
    {
        /// <summary>
        /// Fixed name this terminal program reports to the driver framework.
        /// </summary>
        public static readonly String Name = "TerminalDesktop";
    }
}
