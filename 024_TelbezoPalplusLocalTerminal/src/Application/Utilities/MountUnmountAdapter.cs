/*
 * Selects whether an adapter is to be mounted or unmounted.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public enum MountUnmountAdapter
    {
        Mount,
        Unmount
    }
}
