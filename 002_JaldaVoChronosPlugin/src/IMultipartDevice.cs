/*
 * Describes a device made of other devices, exposed as a read-only collection.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("A88FFB64-3605-4FBB-A1BA-951A10686775")]
    public interface IMultipartDevice : IDevice
    {
        IReadOnlyCollection<IDevice> Parts { get; }
    }
}
