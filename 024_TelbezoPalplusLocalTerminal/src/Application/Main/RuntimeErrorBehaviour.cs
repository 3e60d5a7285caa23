namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    using System;


    /// <summary>
    /// up to now only used in the SmartPipettingApplication
    /// else OnErrorShowMessageBox as default
    /// </summary>
    [Flags]
    public enum RuntimeErrorBehaviour
    {
        /// <summary>
        /// Zero means no flag is set, so test it with equality rather than HasFlag.
        /// </summary>
        OnErrorIgnore = 0x00,
        OnErrorShowMessageBox = 0x01,
        /// <summary>
        /// Flags can be combined, e.g. 0x03 shows both a message box and a status message.
        /// </summary>
        OnErrorShowStatusMessage = 0x02,
    }
}
