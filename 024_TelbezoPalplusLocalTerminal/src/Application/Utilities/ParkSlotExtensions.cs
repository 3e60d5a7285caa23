using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Tells which arms can use a tool slot: an arm can when the slot has a docking position set
    /// for that arm's head.
    /// </summary>
    public static class ParkSlotExtensions
    {
        public static bool UsableWithLeftArm(this IParkSlot slot)
        {
            return slot != null && slot.IsSet("DockingPositionLeftHead");
        }

        public static bool UsableWithRightArm(this IParkSlot slot)
        {
            return slot != null && slot.IsSet("DockingPositionRightHead");
        }
    }
}
