using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Spezialized
{
    /// <summary>
    /// In-memory model of the tray system of a machine: the tray containers (objects with the
    /// TrayContainer capability), their slots (ITraySlot children) and the trays placed in them
    /// (ITray children of a slot) with their tray and vial types.
    /// </summary>
    internal class TraySystem
    {
        private List<TrayContainer> containers = new List<TrayContainer>();
        private List<IMachineObjectData> trayTypeObjects = new List<IMachineObjectData>();
        private List<IMachineObjectData> vialTypeObjects = new List<IMachineObjectData>();

        private TraySystem()
        {
        }

        /// <summary>
        /// Builds the tray system from the machine data.
        /// </summary>
        internal static TraySystem Create(IMachineDataService dataService)
        {
            if (dataService == null) throw new ArgumentNullException("dataService");
            var traySystem = new TraySystem();
            traySystem.Reload(dataService);
            return traySystem;
        }

        /// <summary>
        /// UTC time of the last (re)load.
        /// </summary>
        internal DateTime LastUpdated { get; private set; }

        internal IEnumerable<TrayContainer> Containers
        {
            get { return containers; }
        }

        /// <summary>
        /// All tray (rack and well plate) types of the machine.
        /// </summary>
        internal IEnumerable<IMachineObjectData> TrayTypeObjects
        {
            get { return trayTypeObjects; }
        }

        /// <summary>
        /// All vial (rack item) types of the machine.
        /// </summary>
        internal IEnumerable<IMachineObjectData> VialTypeObjects
        {
            get { return vialTypeObjects; }
        }

        /// <summary>
        /// Reads the whole tray system again from the machine data.
        /// </summary>
        internal void Reload(IMachineDataService dataService)
        {
            var newTrayTypes = dataService.GetMachineObjects(MachineObjectReference.FromCapability("ITrayType"), ParameterFragment.All).ToList();
            var newVialTypes = dataService.GetMachineObjects(MachineObjectReference.FromCapability("IRackItemType"), ParameterFragment.All).ToList();
            var newContainers = new List<TrayContainer>();
            foreach (var containerObject in dataService.GetMachineObjects(MachineObjectReference.FromCapability("TrayContainer"), ParameterFragment.All))
            {
                var container = new TrayContainer(containerObject);
                int index = 1;
                foreach (var child in containerObject.Children ?? Enumerable.Empty<MachineObjectReference>())
                {
                    var slotObject = dataService.GetMachineObject(child, ParameterFragment.All);
                    if (slotObject == null || !slotObject.MachineObjectDescription.HasCapability("ITraySlot"))
                    {
                        continue;
                    }
                    var slot = new TraySlot(container, slotObject, index++);
                    slot.Load(dataService, newTrayTypes, newVialTypes);
                    container.AddSlot(slot);
                }
                newContainers.Add(container);
            }

            containers = newContainers;
            trayTypeObjects = newTrayTypes;
            vialTypeObjects = newVialTypes;
            LastUpdated = DateTime.UtcNow;
        }

        /// <summary>
        /// Brings the model up to date after a tray object of the machine changed.
        /// </summary>
        internal void UpdateMachineObjectChanged(IMachineDataService dataService, MachineObjectChangedType changeType, IMachineObjectData machineObject, MachineObjectReference parentReference)
        {
            Reload(dataService);
        }

        internal TrayContainer GetContainer(string containerName)
        {
            return containers.FirstOrDefault(c => c.ContainerObject.Name == containerName);
        }

        internal TrayContainer GetContainer(MachineObjectReference containerReference)
        {
            if (containerReference == null) return null;
            return containers.FirstOrDefault(c => Equals(c.ContainerReference, containerReference));
        }

        internal IEnumerable<TrayContainer> GetContainersWithTrays()
        {
            return containers.Where(c => c.GetSlotsWithTray().Any());
        }

        internal IEnumerable<TraySlot> GetSlotsWithTrays()
        {
            return containers.SelectMany(c => c.GetSlotsWithTray());
        }

        internal TraySlot GetSlotOfTray(MachineObjectReference trayReference)
        {
            if (trayReference == null) return null;
            return containers.SelectMany(c => c.Slots).FirstOrDefault(s => s.HasTray && Equals(s.TrayReference, trayReference));
        }

        internal TraySlot GetSlot(MachineObjectReference slotReference)
        {
            if (slotReference == null) return null;
            return containers.SelectMany(c => c.Slots).FirstOrDefault(s => Equals(s.SlotReference, slotReference));
        }

        /// <summary>
        /// The position of the vial with the given index (1 based) on the tray with the given
        /// address, or null when no slot holds that tray.
        /// </summary>
        internal ISamplePosition GetVialLocation(Uri trayAddress, int index)
        {
            var slot = GetSlotsWithTrays().FirstOrDefault(s => s.TrayReference.Address.Equals(trayAddress));
            if (slot == null)
            {
                return null;
            }
            if (index < 1 || index > slot.BinCount)
            {
                throw new ArgumentOutOfRangeException("index", index, string.Format("Index [1..{0}]", slot.BinCount));
            }
            return SamplePosition.From(slot.TrayContainer.ContainerReference, slot.TrayReference, slot.Index, index);
        }

        /// <summary>
        /// Sets the tray type and vial type of a slot in the model; <see cref="Store(IMachineDataService, TraySlot)"/>
        /// writes it to a machine. A null tray type empties the slot.
        /// </summary>
        internal void ChangeSlot(TraySlot slot, MachineObjectReference trayTypeReference, MachineObjectReference vialTypeReference)
        {
            if (slot == null) throw new ArgumentNullException("slot");
            slot.TrayTypeObject = trayTypeReference == null ? null : trayTypeObjects.FirstOrDefault(o => Equals(o.GetReference(), trayTypeReference));
            slot.VialTypeObject = vialTypeReference == null ? null : vialTypeObjects.FirstOrDefault(o => Equals(o.GetReference(), vialTypeReference));
            if (trayTypeReference != null && slot.TrayTypeObject == null)
            {
                throw new ArgumentException("Unknown tray type " + trayTypeReference.ObjectName, "trayTypeReference");
            }
        }

        /// <summary>
        /// Writes the tray configuration of all slots to the machine.
        /// </summary>
        internal void Store(IMachineDataService dataService)
        {
            foreach (var slot in containers.SelectMany(c => c.Slots).ToList())
            {
                Store(dataService, slot);
            }
        }

        /// <summary>
        /// Writes the tray configuration of one slot to the machine: the tray of the slot gets
        /// the slot's tray and vial type, a new tray is created when the slot has none, and the
        /// tray is deleted when the slot has no tray type.
        /// </summary>
        internal void Store(IMachineDataService dataService, TraySlot slot)
        {
            if (slot == null) throw new ArgumentNullException("slot");

            var slotObject = dataService.GetMachineObject(slot.SlotReference, ParameterFragment.All);
            IMachineObjectData tray = null;
            foreach (var child in slotObject.Children ?? Enumerable.Empty<MachineObjectReference>())
            {
                var childObject = dataService.GetMachineObject(child, ParameterFragment.All);
                if (childObject != null && childObject.MachineObjectDescription.HasCapability("ITray"))
                {
                    tray = childObject;
                    break;
                }
            }

            if (slot.TrayTypeObject == null)
            {
                if (tray != null)
                {
                    dataService.DeleteMachineObject(tray.GetReference());
                }
                return;
            }

            if (tray != null && TraySlot.GetTypeParameterName(tray, slot.TrayTypeObject) == null)
            {
                // the present tray cannot take the new type: replace it
                dataService.DeleteMachineObject(tray.GetReference());
                tray = null;
            }

            if (tray == null)
            {
                var trayDescription = dataService.GetSupportedMachineObjectChildren(slot.SlotReference)
                    .FirstOrDefault(d => d.HasCapability("ITray") && TraySlot.GetTypeParameterName(d, slot.TrayTypeObject) != null);
                if (trayDescription == null)
                {
                    throw new InvalidOperationException("No tray fits the tray type " + slot.TrayTypeObject.Name);
                }
                tray = dataService.CreateMachineObject(trayDescription.GetReference(), slot.SlotReference);
            }

            tray.SetValue(TraySlot.GetTypeParameterName(tray, slot.TrayTypeObject), slot.TrayTypeObject.GetReference());
            var vialParameterName = TraySlot.GetVialTypeParameterName(tray.DescriptionContainer);
            if (vialParameterName != null)
            {
                tray.SetValue(vialParameterName, slot.VialTypeObject != null ? slot.VialTypeObject.GetReference() : null);
            }
            dataService.SaveMachineObject(tray);
        }

        /// <summary>
        /// The kind of tray a tray type describes.
        /// </summary>
        internal static TrayKind GetTrayKind(MachineObjectReference trayTypeReference)
        {
            if (trayTypeReference == null)
            {
                return TrayKind.None;
            }
            switch (trayTypeReference.DescriptionName)
            {
                case "RackTypeRectangleDescription":
                    return TrayKind.Rack;
                case "RackTypeCustomDescription":
                    return TrayKind.RackCustom;
                case "WellPlateTypeRectangleDescription":
                case "WellPlateTypeDescription":
                    return TrayKind.Wellplate;
                case "WellPlateTypeCustomDescription":
                    return TrayKind.WellplateCustom;
                default:
                    return TrayKind.Unknown;
            }
        }
    }
}
