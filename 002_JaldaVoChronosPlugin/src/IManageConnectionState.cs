/*
 * Lets a device report its ConnectionState through a read-only property.
 */
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("8589E2C5-32DD-43EF-9EEB-186530592E27")]
    public interface IManageConnectionState : IDevice
    {
        ConnectionState ConnectionState { get; }
    }
}
