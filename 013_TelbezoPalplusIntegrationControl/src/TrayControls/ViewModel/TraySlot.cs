using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// A slot of a tray holder with the tray type and rack item type configured in it. Changes made
    /// by the user are written back to the configuration by ApplyChanges.
    /// </summary>
    public class TraySlot : ViewModelBase
    {
        private readonly TrayHolder holder;
        private readonly MachineObjectReference slotReference;
        private readonly int index;
        private TrayType trayType;
        private RackItemType vialType;
        private IMachineObjectData trayMachineObject;
        private bool changed;

        public TraySlot(TrayHolder holder, MachineObjectReference slotReference, int index)
        {
            if (holder == null)
            {
                throw new ArgumentNullException("holder");
            }
            this.holder = holder;
            this.slotReference = slotReference;
            this.index = index;
            holder.TraySourceViewModel.GetSlotConfiguration(slotReference, out trayType, out vialType, out trayMachineObject);
        }

        public TrayHolder Holder
        {
            get { return holder; }
        }

        public MachineObjectReference SlotReference
        {
            get { return slotReference; }
        }

        /// <summary>
        /// 0-based index of the slot in its holder.
        /// </summary>
        public int Index
        {
            get { return index; }
        }

        public TrayType TrayType
        {
            get { return trayType; }
            set
            {
                if (trayType != value)
                {
                    trayType = value;
                    changed = true;
                    OnPropertyChanged("TrayType");
                    OnPropertyChanged("MaxCount");
                }
            }
        }

        public RackItemType VialType
        {
            get { return vialType; }
            set
            {
                if (vialType != value)
                {
                    vialType = value;
                    changed = true;
                    OnPropertyChanged("VialType");
                }
            }
        }

        /// <summary>
        /// The tray placed in the slot; null when the slot is empty.
        /// </summary>
        public IMachineObjectData TrayMachineObject
        {
            get { return trayMachineObject; }
        }

        /// <summary>
        /// Number of positions of the tray in the slot; 0 when the slot is empty.
        /// </summary>
        public int MaxCount
        {
            get { return (trayType == null || trayType == TrayType.None) ? 0 : trayType.PositionCount; }
        }

        /// <summary>
        /// Refreshes the tray shown in the slot after its type changed.
        /// </summary>
        internal void Update()
        {
            var tray = holder.GetTray(index);
            if (tray != null)
            {
                tray.Update();
            }
            OnPropertyChanged("TrayType");
            OnPropertyChanged("VialType");
            OnPropertyChanged("MaxCount");
        }

        /// <summary>
        /// Writes a changed tray type or rack item type back to the tray configuration.
        /// </summary>
        internal void ApplyChanges()
        {
            if (!changed)
            {
                return;
            }
            holder.Model.SetSlotConfiguration(slotReference,
                trayType != null ? trayType.MachineObjectReference : null,
                vialType != null ? vialType.MachineObjectReference : null);
            changed = false;
        }

        public override string ToString()
        {
            return string.Format("[TraySlot: {0} {1}]", holder.Name, index + 1);
        }
    }
}
