/*
 * Models a tray holder as a fixed set of slots and the trays placed on them. The constructor
 * creates one TraySlot for each child reference the source view model accepts as a slot, numbering
 * them 0, 1, 2 in order. Update then walks the slots by index, adding up the slot span of each
 * tray type and creating a Rack only while the total still fits in the slot count; a slot that
 * would overflow is reset to no tray. Trays find their own slot through GetSlot, and the overall
 * lengths are derived from the tray types of all slots, combined along one axis and maximised
 * along the other.
 */
using System.Text;
using Telbezo.Palplus.Base;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Linq;
using System;
using Telbezo.Palplus.Integration.Controls.TrayControls;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using static Telbezo.Palplus.Resources.ResourcesWpfMapper;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    public class TrayHolder : ViewModelBase
    {
        private readonly ObservableCollection<TraySlot> slots = new ObservableCollection<TraySlot>();
        /// <summary>
        /// Holds one null placeholder per slot until the first Update, which clears it and adds a
        /// Rack only for slots whose tray fits.
        /// </summary>
        private readonly ObservableCollection<Tray> trays = new ObservableCollection<Tray>();
        private readonly TrayViewModelBase traySourceViewModel;
        private readonly int slotCount;
        private readonly TrayContainer modelObject;
        private BitmapSource icon;
        /// <summary>
        /// Reassigned in the constructor to an equal share of 0.2571 per slot and used for the
        /// LengthY fallback.
        /// </summary>
        private double slotSize = 0.2571; // in m

        public TrayHolder(TrayViewModelBase traySourceViewModel, TrayContainer modelObject)
        {
            if (traySourceViewModel == null)
            {
                throw new ArgumentNullException("traySourceViewModel");
            }
            if (modelObject == null)
            {
                throw new ArgumentNullException("modelObject");
            }
            this.traySourceViewModel = traySourceViewModel;
            this.modelObject = modelObject;
            // Counts only accepted children, so slot indices stay contiguous and 0-based even when
            // other children sit between them.
            int index = 0;
            foreach (MachineObjectReference slotReference in modelObject.Children)
            {
                if (this.traySourceViewModel.IsSlotReference(slotReference))
                {
                    slots.Add(new TraySlot(this, slotReference, index));
                    trays.Add(null);
                    index++;
                }
            }
             
            slotCount = index;
            // For example 3 slots give 0.0857 each, so the LengthY fallback comes to 0.0291 + 3 *
            // 0.0857 = 0.2862.
            slotSize = 0.2571 / SlotCount;

        }
        public MachineObjectReference MachineObjectReference
        {
            get
            {
                return modelObject.GetReference();
            }
        }

        public BitmapSource Icon
        {
            get
            {
                if (icon == null)
                {
                    // The icon is loaded once and cached; cutting 11 characters relies on the name
                    // ending in the 11-character word Description, e.g. XyzDescription becomes
                    // IconXyz.
                    StringBuilder iconName = new StringBuilder("Icon");    
                    iconName.Append(modelObject.MachineObjectDescription.Name);
                    // Remove the 'Description' part from the icon-name
                    string iconNameResult = iconName.ToString(0, iconName.Length - 11);
                    icon = TerminalImages.GetBitmapSource(iconNameResult);
                }
                return icon;
            }
        }

        internal TrayConfiguration Model
        {
            get
            {
                return traySourceViewModel.ControlConfiguration;
            }
        }

        public TrayViewModelBase TraySourceViewModel
        {
            get { return traySourceViewModel; }
        }

        /// <summary>
        /// This property is used to define tray-dependent bending radius (of autosampler tray).
        /// </summary>
        public double SelectedSlotLengthX
        {
            get
            {
                // -1 signals that no tray is selected; otherwise the width comes from the selected
                // tray's type.
                if (SelectedTray == null)
                {
                    return -1.0d;
                }
                return SelectedTray.TrayType.LengthX;
            }
        }

        public double SelectedSlotLengthY
        {
            get
            {
                if (SelectedTray == null)
                {
                    return -1.0d;
                }
                return SelectedTray.TrayType.LengthY;
            }
        }

        public double LengthX
        {
            get
            {
                // Gas bench holders add widths slot by slot until the summed slot spans cover all
                // slots, then return the fixed 0.702 in place of that sum; e.g. two slots of span
                // 1 reach 2 >= 2 at the second slot. Other holders return the widest tray type. An
                // empty slot counts as span 1 and width 0, and 0.14 is used while no tray is
                // selected.
                if (SelectedTray != null)
                {
                    var result = 0.0d;
                    if (IsGasbenchTrayHolder)
                    {
                        int sumSlotSpan = 0;
                        foreach (TraySlot slot in slots)
                        {
                            sumSlotSpan += (slot.TrayType != null) ? slot.TrayType.SlotSpan : 1;
                            result += (slot.TrayType != null) ? slot.TrayType.LengthX : 0.0d;
                            if (sumSlotSpan >= slots.Count)
                            {
                                return 0.702; // SlotLengthX 0.351 of Gasbench * SlotCount = 2
                            }
                        }
                    }
                    else
                    {
                        foreach (TraySlot slot in slots)
                        {
                            result = Math.Max((slot.TrayType != null) ? slot.TrayType.LengthX : 0.0d, result);
                        }
                    }
                    return result;
                }
                else
                {
                    return 0.14;
                }
            }
        }

        public double LengthY
        {
            get
            {
                // Mirrors LengthX with the axes swapped: gas bench holders take the deepest tray
                // type, others add depths until spans cover all slots, e.g. three span-1 types of
                // depth 0.08 give 0.24.
                if (SelectedTray != null)
                {
                    var result = 0.0d;
                    int sumSlotSpan = 0;
                    if (IsGasbenchTrayHolder)
                    {
                        foreach (TraySlot slot in slots)
                        {
                            result = Math.Max((slot.TrayType != null) ? slot.TrayType.LengthY : 0.0d, result);
                        }
                    }
                    else
                    {
                        foreach (TraySlot slot in slots)
                        {
                            sumSlotSpan += (slot.TrayType != null) ? slot.TrayType.SlotSpan : 1;
                            result += (slot.TrayType != null) ? slot.TrayType.LengthY : 0.0d;
                            if (sumSlotSpan >= slots.Count)
                            {
                                return result;
                            }
                        }
                    }
                    return result;
                }
                return 0.0291 + (SlotCount * slotSize);
            }
        }

        internal void Update()
        {
            // The flag makes a nested call during a running pass return at once; the finally block
            // clears it and raises LengthY and LengthX even when the pass throws.
            if (!updating)
            {
                try
                {
                    updating = true;
                    trays.Clear();
                    int currentSlotSpan = 0;
                    foreach (TraySlot slot in Slots.OrderBy(slot => slot.Index))
                    {
                        // An empty slot still takes up one slot of span, so later trays keep their
                        // place.
                        if ((slot.TrayType == null) || (slot.TrayType == TrayType.None))
                        {
                            currentSlotSpan++;
                        }
                        else
                        {
                            currentSlotSpan += slot.TrayType.SlotSpan;
                        }
                        // Once the running span exceeds SlotCount the tray cannot fit: with 2
                        // slots and a span-2 type in slot 0, the total reaches 2 and gets a Rack,
                        // while slot 1 brings it to 3 and is reset to None.
                        if (currentSlotSpan <= SlotCount)
                        {
                            var newTray = new Rack(this, slot.Index);
                            trays.Add(newTray);
                        }
                        else
                        {
                            slot.TrayType = TrayType.None;
                        }
                        // Runs for every slot, including those just reset, after its tray has been
                        // decided.
                        slot.Update();
                    }
                }
                finally
                {
                    updating = false;
                    OnPropertyChanged("LengthY");
                    OnPropertyChanged("LengthX");
                }
            }
        }

        public int MaxCount
        {
            get
            {
                int result = 0;
                // Sums the capacity of all slots; the ordering does not change the total.
                foreach (TraySlot slot in Slots.OrderBy(slot => slot.Index))
                {
                    result += slot.MaxCount;
                }
                return result;
            }
        }

        public TraySlot GetSlot(Tray tray)
        {
            if (tray == null)
            {
                return null;
            }
            // Matches on the tray's stored slot index, which is how each Tray resolves its own
            // slot and tray type.
            return slots.FirstOrDefault(slot => slot.Index == tray.SlotIndex);
        }

        public TraySlot GetSlot(int index)
        {
            return slots.FirstOrDefault(slot => slot.Index == index);
        }

        /// <summary>
        /// Returns the tray for the specific slot.
        /// </summary>
        /// <param name="slotIndex">The 0-based slot index.</param>
        /// <returns>The tray or null if not used.</returns>
        public Tray GetTray(int slotIndex)
        {
            // Looks up by list position in trays, which may be shorter than the slot count after
            // Update; out-of-range indices give null, and before the first Update the entries are
            // null placeholders.
            if ((slotIndex < 0) || (slotIndex >= trays.Count))
            {
                return null;
            }
            return trays[slotIndex];
        }

        private Tray _selectedTray;
        private bool updating;

        public IEnumerable<TraySlot> Slots
        {
            get { return slots; }
        }

        public Tray SelectedTray
        {
            get
            {
                // Falls back to the first tray, which may be null, and keeps it without raising a
                // change notification; the setter notifies only on a real change.
                if (_selectedTray == null)
                {
                    _selectedTray = trays.FirstOrDefault();
                }
                return _selectedTray;
            }
            set
            {
                if (_selectedTray != value)
                {
                    _selectedTray = value;
                    OnPropertyChanged(() => SelectedTray);
                }
            }
        }

        public IEnumerable<Tray> TraysOfSlots
        {
            get { return trays; }
        }

        public string Name
        {
            get
            {
                return this.modelObject.Name;
            }
        }

        public int SlotCount
        {
            get
            {
                return slotCount;
            }
        }

        public bool IsGasbenchTrayHolder
        {
            // Exact, case-sensitive comparison against one fixed description name; the result
            // switches the length rules here and the width fallback in Tray.
            get { return this.modelObject.DescriptionName.Equals("DRANONOTrayHolderGBDescription"); }
        }

        public bool IsInUse(int index)
        {
            // Adds the spans of all slots before index, treating a missing type as 0, and reports
            // the slot as covered when they reach past it: with a span-2 tray in slot 0,
            // IsInUse(1) sums 2 > 1 and is true, while IsInUse(0) sums nothing and is false.
            int sumSlotSpans = 0;
            for (int i = 0; i < index; i ++)
            {
                var slot = GetSlot(i);
                var trayType = slot.TrayType;
                sumSlotSpans += (trayType != null) ? trayType.SlotSpan : 0;
            }
            return (sumSlotSpans > index);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[TrayHolder: ");
            sb.Append(this.modelObject.Name);
            sb.Append(']');
            return sb.ToString();
        }
    }
}
