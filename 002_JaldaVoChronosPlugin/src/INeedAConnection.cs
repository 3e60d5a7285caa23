using System;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The Guid fixes the COM identity of this interface, so it must stay unchanged.
    /// </summary>
    [Guid("F1226971-CCEB-4AD0-9BF6-22D44AED58E9")]
    public interface INeedAConnection : IDevice
    {
        /// <summary>
        /// Gets or sets the connection settings.
        /// </summary>
        string Connection { get; set; }
    }
}
