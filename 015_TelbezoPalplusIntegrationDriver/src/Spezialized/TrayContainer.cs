/*
 * Groups the slots of one tray container and the container's machine object, with a reference to
 * it taken once when built. TraySystem.Reload creates each container, then adds its slots in child
 * order through AddSlot, numbering them from 1.
 */
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Spezialized
{
    /// <summary>
    /// A tray container (tray holder) of the <see cref="TraySystem"/> with its slots.
    /// </summary>
    internal class TrayContainer
    {
        private readonly List<TraySlot> slots = new List<TraySlot>();

        internal TrayContainer(IMachineObjectData containerObject)
        {
            ContainerObject = containerObject;
            ContainerReference = containerObject.GetReference();
        }

        internal IMachineObjectData ContainerObject { get; private set; }

        internal MachineObjectReference ContainerReference { get; private set; }

        internal IEnumerable<TraySlot> Slots
        {
            get { return slots; }
        }

        internal int SlotCount
        {
            get { return slots.Count; }
        }

        /// <summary>
        /// The slot with the given (1 based) index, or null.
        /// </summary>
        internal TraySlot GetSlot(int index)
        {
            // Matches on the slot's stored Index rather than list position, so 0 or any number
            // above the count gives null.
            return slots.FirstOrDefault(s => s.Index == index);
        }

        internal IEnumerable<TraySlot> GetSlotsWithTray()
        {
            // Deferred query: each enumeration reads HasTray afresh.
            return slots.Where(s => s.HasTray);
        }

        internal void AddSlot(TraySlot slot)
        {
            slots.Add(slot);
        }
    }
}
