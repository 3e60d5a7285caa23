/*
 * Extends a device-bound status view with a title and a WPF visibility value.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace JaldaVo.Chronos.Plugin
{
    [Guid("D69303D4-3B7D-4A29-B2F4-9B904285FAE7")]
    public interface ILargeStatusView<TDevice> : IStatusView<TDevice> where TDevice : class, IDevice
    {
        /// <summary>
        /// Typed as object, not string.
        /// </summary>
        object Title { get; }
        Visibility Visible { get; }
    }
}
