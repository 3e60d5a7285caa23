using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.Spezialized;
using MachineObjectTrayContainer = Telbezo.Palplus.PalPlusObjects.MachineObjects.TrayContainer;

namespace Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations
{
    /// <summary>
    /// Provides the tray system of the machine to the tray controls (status, selection and
    /// set-up): tray containers, rack and well plate types, vial types and the configuration of
    /// each slot. A set-up control changes slots with <see cref="SetSlotConfiguration"/> and
    /// returns the result with SaveResult(true).
    /// </summary>
    [DataContract]
    public sealed class TrayConfiguration : OfflineControlConfiguration
    {
        private TraySystem traySystem;

        /// <summary>
        /// Required for serialization.
        /// </summary>
        internal TrayConfiguration()
        {
        }

        public override void ValidateParameters()
        {
        }

        public override IEnumerable<string> RequiredParameterNames
        {
            get { yield break; }
        }

        /// <summary>
        /// The tray system objects: containers, slots, trays and their types.
        /// </summary>
        public override IEnumerable<MachineObjectReference> RequestMachineDataObjects
        {
            get
            {
                yield return MachineObjectReference.FromCapability("TrayContainer");
                yield return MachineObjectReference.FromCapability("ITraySlot");
                yield return MachineObjectReference.FromCapability("ITray");
            }
        }

        private TraySystem TraySystem
        {
            get
            {
                if (traySystem == null)
                {
                    traySystem = TraySystem.Create(DataService);
                }
                return traySystem;
            }
        }

        /// <summary>
        /// The tray containers (tray holders) of the machine.
        /// </summary>
        public IEnumerable<MachineObjectTrayContainer> GetTrayContainers()
        {
            return TraySystem.Containers.Select(c => c.ContainerObject.ToModelObject<MachineObjectTrayContainer>());
        }

        /// <summary>
        /// The rack types of the machine.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetRackTypes()
        {
            return TraySystem.TrayTypeObjects.Where(o => o.MachineObjectDescription.HasCapability("IRackType"));
        }

        /// <summary>
        /// The well plate types of the machine.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetWellplateTypes()
        {
            return TraySystem.TrayTypeObjects.Where(o => o.MachineObjectDescription.HasCapability("IWellPlateType"));
        }

        /// <summary>
        /// The rack item (vial) types of the machine.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetRackItemTypes()
        {
            return TraySystem.VialTypeObjects;
        }

        /// <summary>
        /// The cavities of a custom rack type, given its children.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetRackCavityDescription(IEnumerable<MachineObjectReference> children)
        {
            return GetObjects(children);
        }

        /// <summary>
        /// The cavities of a custom well plate type, given its children.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetWellplateCavityDescription(IEnumerable<MachineObjectReference> children)
        {
            return GetObjects(children);
        }

        /// <summary>
        /// The tray type, vial type and tray of a slot; all null for an empty or unknown slot.
        /// </summary>
        public void GetSlotConfiguration(MachineObjectReference slotReference, out MachineObjectReference trayType, out MachineObjectReference vialType, out IMachineObjectData tray)
        {
            var slot = TraySystem.GetSlot(slotReference);
            trayType = slot != null && slot.TrayTypeObject != null ? slot.TrayTypeObject.GetReference() : null;
            vialType = slot != null && slot.VialTypeObject != null ? slot.VialTypeObject.GetReference() : null;
            tray = slot != null ? slot.TrayObject : null;
        }

        /// <summary>
        /// Sets the tray type and vial type of a slot in the configuration's machine data (a null
        /// tray type empties the slot).
        /// </summary>
        public void SetSlotConfiguration(MachineObjectReference slotReference, MachineObjectReference trayType, MachineObjectReference vialType)
        {
            var slot = TraySystem.GetSlot(slotReference);
            if (slot == null)
            {
                throw new System.ArgumentException("Unknown slot", "slotReference");
            }
            TraySystem.ChangeSlot(slot, trayType, vialType);
            TraySystem.Store(DataService, slot);
            TraySystem.Reload(DataService);
        }

        protected internal override void InitializeMachineData()
        {
            base.InitializeMachineData();
            traySystem = null;
        }

        private IEnumerable<IMachineObjectData> GetObjects(IEnumerable<MachineObjectReference> references)
        {
            if (references == null)
            {
                return Enumerable.Empty<IMachineObjectData>();
            }
            return references.Select(r => DataService.GetMachineObject(r, ParameterFragment.All)).Where(o => o != null).ToList();
        }
    }
}
