using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Tells which arms can use a tool slot: an arm can when the slot has a docking position set
    /// for that arm's head (a slot whose description has no docking position for a head is not
    /// usable with that head).
    /// </summary>
    public static class ParkSlotExtensions
    {
        public static bool UsableWithLeftArm(this IParkSlot slot)
        {
            return slot != null && slot.MachineObjectDescription.HasParameter("DockingPositionLeftHead") && slot.IsSet("DockingPositionLeftHead");
        }

        public static bool UsableWithRightArm(this IParkSlot slot)
        {
            return slot != null && slot.MachineObjectDescription.HasParameter("DockingPositionRightHead") && slot.IsSet("DockingPositionRightHead");
        }
    }
}
