/*
 * Binds a view to a device of type TDevice through a settable property.
 */
using System.Runtime.InteropServices;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("A6619694-305D-4951-A0F7-CF4F44AF5E5F")]
    public interface IStatusView<TDevice> where TDevice : class, IDevice
    {
        TDevice Device { get; set; }
    }
}
