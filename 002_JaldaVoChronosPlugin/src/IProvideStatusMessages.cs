using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Device can signal events that shall be posted in CHRONOS task status area.
    /// </summary>
    [Guid("7512BE09-4CCD-4FDF-A7CB-2A21630B7A47")]
    public interface IProvideStatusMessages : IDevice
    {
        /// <summary>Plugin can tell to CHRONOS that UI shall change the task status message.</summary>
        event Action<string> SetStatusMessage;
    }
}
