using Telbezo.Palplus.Integration.Driver;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The PAL3 device the host hands to a task (<see cref="ITaskForDevice.SetDevice"/>). The PAL#
    /// scripting host is built on it: it reaches the machine through the device's driver.
    /// </summary>
    public interface IPAL3Services : IDevice, IPal3Access
    {
        /// <summary>The driver of the PAL3 system (a simulation or an instrument).</summary>
        IPalPlusDriver Driver { get; }
    }
}
