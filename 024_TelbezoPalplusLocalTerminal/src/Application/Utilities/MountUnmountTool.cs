/*
 * Selects a tool operation: change, mount, unmount or change syringe.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public enum MountUnmountTool
    {
        Change,
        Mount,
        Unmount,
        ChangeSyringe,
    }
}
