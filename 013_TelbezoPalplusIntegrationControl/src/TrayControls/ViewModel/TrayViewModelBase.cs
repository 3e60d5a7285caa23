/*
 * Base view model for tray controls. It loads holders, rack and wellplate types, and rack item
 * types from the control configuration into observable collections that the UI reads, and it
 * writes slot edits back on save. LoadModelFromControlConfiguration rebuilds everything from
 * scratch, then restores the previously selected holder by name or falls back to the first holder.
 * Positions are resolved either from a holder name, a slot display index and a 1-based position
 * index, or from a vial location string parsed into those three parts. It also holds selection
 * state and zoom scales, and it computes consecutive index offsets from holder and slot
 * capacities.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Controls.TrayControls;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using System.Linq.Expressions;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// base view model for tray controls 
    /// </summary>
    public abstract class TrayViewModelBase : ControlViewModelBase<TrayConfiguration> 
    {
        private readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Cleared on every reload; being protected, it is filled by derived classes, and
        /// UpdateEntryIndices numbers it in collection order.
        /// </summary>
        protected readonly ObservableCollection<ProcessingEntry> processingEntries = new ObservableCollection<ProcessingEntry>();
        private bool selecting;
        private Position selectedPosition;
        private Position[] _lastSelectedVialPositions;
        /// <summary>
        /// Zoom factors start at 1, meaning no scaling.
        /// </summary>
        private double _scaleX =1;
        private double _scaleY=1;

        /// <summary>
        /// Rebuilt on every load and exposed to the UI only through read-only IEnumerable
        /// properties.
        /// </summary>
        protected readonly ObservableCollection<TrayHolder> holders;
        protected readonly ObservableCollection<TrayType> rackTypes;
        protected readonly ObservableCollection<RackItemType> rackItemTypes;
        protected TrayHolder selectedHolder;

        /// <summary>
        /// The collections are created once here and reload only clears them, so anything bound to
        /// these instances stays attached across reloads.
        /// </summary>
        protected TrayViewModelBase() : base()
        {
            this.rackTypes = new ObservableCollection<TrayType>();
            this.rackItemTypes = new ObservableCollection<RackItemType>();
            this.holders = new ObservableCollection<TrayHolder>();
        }

        /// <summary>
        /// Picks the row-major first entry: lowest row, ties broken by lowest column, or null for
        /// an empty sequence. For example, of (row 2, col 1) and (row 1, col 5), the (1,5) entry
        /// wins.
        /// </summary>
        protected ProcessingEntry GetStartPositionShortestX(IEnumerable<ProcessingEntry> sequence)
        {
            return sequence.OrderBy(p => p.Position.Row).ThenBy(p => p.Position.Column).FirstOrDefault();
        }
        /// <summary>
        /// Picks the column-major first entry: lowest column, then lowest row, or null if empty. Of
        /// (row 2, col 1) and (row 1, col 5), the (2,1) entry wins here.
        /// </summary>
        protected ProcessingEntry GetStartPositionShortestY(IEnumerable<ProcessingEntry> sequence)
        {
            return sequence.OrderBy(p => p.Position.Column).ThenBy(p => p.Position.Row).FirstOrDefault();
        }

        /// <summary>
        /// save the current model back to the control configuration
        /// </summary>
        protected internal override void SaveModelIntoControlConfiguration()
        {
            // Write-back goes through ApplyChanges on every slot of every holder; the type lists
            // are not written back here.
            foreach (var holder in this.Holders)
            {
                foreach (var tray in holder.Slots)
                {
                    tray.ApplyChanges();
                }
            }
        }

        #region Properties

        /// <summary>
        /// rack types available for defining the slot configuration for holders
        /// </summary>
        public System.Collections.Generic.IEnumerable<TrayType> RackTypes
        {
            get { return this.rackTypes; }
        }
        
        /// <summary>
        /// rack item types available for defining the slot configuration for holders
        /// </summary>
        public IEnumerable<RackItemType> RackItemTypes
        {
            get { return this.rackItemTypes; }
        }

        #endregion

        protected internal override void LoadModelFromControlConfiguration()
        {
            // The holder name is captured before the collections are cleared, because the holder
            // objects are replaced and only the name can restore the selection afterwards.
            string previouseSelectedHolder = null;
            if (SelectedHolder != null)
            {
                previouseSelectedHolder = SelectedHolder.Name;
            }
            this.holders.Clear();
            this.rackTypes.Clear();
            this.rackItemTypes.Clear();
            processingEntries.Clear();
            // start with an empty rack type
            this.rackTypes.Add(TrayType.None);
            // load rack definitions
            foreach (var rackType in this.ControlConfiguration.GetRackTypes())
            {
                // Each definition is tried as both shapes, and the rectangular form takes
                // precedence. A custom form also gets its cavities added and their column and row
                // set, and a definition matching neither shape is skipped.
                var rectangleRackType = rackType.ToModelObject<RackTypeRectangle>();
                var customRackType = rackType.ToModelObject<RackTypeCustom>();
                if (rectangleRackType != null)
                {
                    TrayType trayType = new TrayType(rectangleRackType);
                    this.rackTypes.Add(trayType);
                    continue;
                }
                if (customRackType != null)
                {
                    var customTrayType = new TrayType(customRackType);
                    foreach (var cavity in this.ControlConfiguration.GetRackCavityDescription(customRackType.Children))
                    {
                        customTrayType.AddCavity(cavity);
                    }
                    customTrayType.SetCavitiyColumnAndRow();
                    this.rackTypes.Add(customTrayType);
                    continue;
                }
            }
            // load wellplate definitions
            foreach (var wellplateType in this.ControlConfiguration.GetWellplateTypes())
            {
                // Wellplate definitions follow the same rectangular-first, custom-second pattern
                // and go into the same rackTypes list, so rack and wellplate types are offered
                // together after TrayType.None.
                var rectangleWellplateType = wellplateType.ToModelObject<WellPlateTypeRectangle>();
                var customWellplateType = wellplateType.ToModelObject<WellPlateTypeCustom>();
                if (rectangleWellplateType != null)
                {
                    TrayType wellPlateType = new TrayType(rectangleWellplateType);
                    this.rackTypes.Add(wellPlateType);
                    continue;
                }
                if (customWellplateType != null)
                {
                    var customTrayType = new TrayType(customWellplateType);
                    foreach (var cavity in this.ControlConfiguration.GetWellplateCavityDescription(customWellplateType.Children))
                    {
                        customTrayType.AddCavity(cavity);
                    }
                    customTrayType.SetCavitiyColumnAndRow();
                    this.rackTypes.Add(customTrayType);
                    continue;
                }
            }
            foreach (var rackItemType in this.ControlConfiguration.GetRackItemTypes())
            {
                // Item types are tried as liner, vial, tip and UspeCartridge, in that order. The
                // first match is wrapped in the matching model type and the loop moves on;
                // anything matching none of them is dropped.
                var liner = rackItemType.ToModelObject<global::Telbezo.Palplus.PalPlusObjects.MachineObjects.LinerType>();
                if (liner != null)
                {
                    var it = new LinerType(liner);
                    this.rackItemTypes.Add(it);
                    continue;
                }
                var vial = rackItemType.ToModelObject<global::Telbezo.Palplus.PalPlusObjects.MachineObjects.VialType>();
                if (vial != null)
                {
                    var it = new VialType(vial);
                    this.rackItemTypes.Add(it);
                    continue;
                }
                var tip = rackItemType.ToModelObject<global::Telbezo.Palplus.PalPlusObjects.MachineObjects.TipType>();
                if (tip != null)
                {
                    var it = new TipType(tip);
                    this.rackItemTypes.Add(it);
                    continue;
                }
                var uspe = rackItemType.ToModelObject<global::Telbezo.Palplus.PalPlusObjects.MachineObjects.UspeCartridgeType>();
                if (uspe != null)
                {
                    var it = new UspeCartridgeType(uspe);
                    this.rackItemTypes.Add(it);
                    continue;
                }
            }
            // load holders
            if (this.ControlConfiguration != null)
            {
                // Null containers are ignored and holders are sorted by name, so holder order, and
                // with it GetStartingConcecutiveIndexOf, follows the names.
                foreach (var trayContainer in this.ControlConfiguration.GetTrayContainers().Where(o => o != null).OrderBy(o => o.Name))
                {
                    TrayHolder holder = new TrayHolder(this, trayContainer);
                    holders.Add(holder);
                }
            }
            // Each holder is updated in a second pass, once the full holder list has been built.
            foreach (var holder in holders)
            {
                holder.Update();
            }
            // If no reloaded holder has the old name, the lookup gives null and the next check
            // falls back to the first holder, or to null when there are no holders.
            if (previouseSelectedHolder != null)
            {
                SelectedHolder = this.holders.FirstOrDefault(h => h.Name == previouseSelectedHolder);
            }
            if (SelectedHolder == null)
            {
                SelectedHolder = this.holders.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the offset of a slot in one numbering that runs across all holders. It adds the
        /// MaxCount of every holder before the slot's holder, then the MaxCount of every slot
        /// before it in that holder. For example, with holders of MaxCount 96 and 48, the second
        /// slot of the second holder, whose first slot has MaxCount 24, starts at 96 + 24 = 120. If
        /// the slot's holder is not in Holders, every holder's count is added.
        /// </summary>
        public int GetStartingConcecutiveIndexOf(TraySlot aTray)
        {
            int startIndex = 0;
            foreach (var holder in Holders)
            {
                if (holder == aTray.Holder)
                {
                    break;
                }
                startIndex += holder.MaxCount;
            }
            foreach (var tray in aTray.Holder.Slots)
            {
                if (tray == aTray)
                {
                    break;
                }
                startIndex += tray.MaxCount;
            }
            return startIndex;
        }

        /// <summary>
        /// renumber the processing entries consecutively, starting at 1
        /// </summary>
        protected void UpdateEntryIndices()
        {
            // Numbers follow the current collection order, so after entries are reordered they
            // only match again once this runs again.
            int counter = 1;
            foreach (var entry in this.processingEntries)
            {
                entry.EntryIndex = counter++;
            }
        }

        /// <summary>
        /// gets or sets a value indicating whether position selection is active.
        /// </summary>
        public bool Selecting
        {
            get { return selecting; }
            // Turning selection on clears IsSelected on every entry so that a new selection starts
            // empty. Turning it off leaves the entry flags as they are, and no change notification
            // is raised for Selecting itself.
            set
            {
                selecting = value;
                if (value)
                {
                    foreach (var item in ProcessingEntries)
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }
        /// <summary>
        /// the position selected by the user
        /// </summary>
        public Position SelectedPosition
        {
            get
            {
                return this.selectedPosition;
            }
            set
            {
                this.selectedPosition = value;
                // Notifies on every assignment, even when the same position is set again.
                Notify("SelectedPosition");
            }
        }


        /// <summary>
        /// gets or sets the last selected vial positions.
        /// </summary>
        /// <value>
        /// The last selected positions.
        /// </value>
        public virtual Position[] LastSelectedVialPositions
        {
            get
            {
                return this._lastSelectedVialPositions;
            }
            set
            {
                this._lastSelectedVialPositions = value;
                this.OnPropertyChanged("LastSelectedVialPositions");
            }
        }
        /// <summary>
        /// entries which are currently processable at the machine
        /// </summary>
        public IEnumerable<ProcessingEntry> ProcessingEntries
        {
            get { return this.processingEntries; }
        }

        public TrayHolder SelectedHolder
        {
            get
            {
                return this.selectedHolder;
            }
            set
            {
                // Notification is raised only when the holder actually changes.
                if (this.selectedHolder != value)
                {
                    this.selectedHolder = value;
                    OnPropertyChanged(() => SelectedHolder);
                }
            }
        }

        /// <summary>
        /// get a position instance from an object name, slot index and index
        /// </summary>
        /// <param name="objectName">object name</param>
        /// <param name="slotIndex">slot index</param>
        /// <param name="index">index</param>
        /// <returns>the requested position instance</returns>
        public Position GetPosition(string objectName, int slotIndex, int index)
        {
            // Holder names are compared with Equals, which is case-sensitive. Slots are matched by
            // DisplayIndex rather than by list position, and positions by their Index; any miss
            // returns null.
            var matchingHolder = this.Holders.FirstOrDefault(t => t.Name.Equals(objectName));
            if (matchingHolder == null)
            {
                return null;
            }
            var matchingSlot = matchingHolder.TraysOfSlots.FirstOrDefault(s => s.DisplayIndex == slotIndex);
            if (matchingSlot == null)
            {
                return null;
            }
            // Position indices are 1-based, so zero and negative values return null before the
            // search.
            if (index < 1) 
            {
                return null;
            }
            return matchingSlot.Positions.FirstOrDefault(p => p.Index == index);

        }
        /// <summary>
        /// get a position instance from a vial location as specified by the visionarrangement
        /// </summary>
        public Position GetPosition(string vialLocation)
        {
            string objectName;
            int slotIndex;
            int index;
            // An unparsable location string returns null, the same result as an unknown holder,
            // slot or index.
            if (SamplePosition.ParseVialLocation(vialLocation, out objectName, out slotIndex, out index))
            {
                return GetPosition(objectName, slotIndex, index);
            }
            return null;
        }

        #region methods to be used by the UI
        /// <summary>
        /// the holders configured in the control
        /// </summary>
        public IEnumerable<TrayHolder> Holders
        {
            get { return holders; }
        }
        #endregion

        /// <summary>
        /// gets the slot configuration for a slot
        /// </summary>
        /// <param name="slotReference">object reference of the slot</param>
        /// <param name="trayType">the object reference of the currently defined rack type</param>
        /// <param name="rackItemType">the object reference of the currently defined rack item type</param>
        /// <param name="tray">instance of machine object data for the currently defined tray object</param>
        public void GetSlotConfiguration(MachineObjectReference slotReference, out TrayType trayType, out RackItemType rackItemType, out IMachineObjectData tray)
        {
            MachineObjectReference rackTypeObject;
            MachineObjectReference vialTypeObject;
            // The configuration supplies references to the slot's rack type and item type; these
            // are mapped to the loaded model objects below by Equals.
            this.ControlConfiguration.GetSlotConfiguration(slotReference, out rackTypeObject, out vialTypeObject, out tray);

            // Rack type candidates without a reference are skipped, and an unmatched rack type
            // falls back to TrayType.None. An unmatched item type leaves rackItemType null.
            trayType = this.rackTypes.FirstOrDefault(candidate => candidate.MachineObjectReference != null && candidate.MachineObjectReference.Equals(rackTypeObject)) ?? TrayType.None;
            rackItemType = this.rackItemTypes.FirstOrDefault(candidate => candidate.MachineObjectReference.Equals(vialTypeObject));
        }

        internal bool IsSlotReference(MachineObjectReference machineObjectReference)
        {
            // The cast requires ControlConfiguration to be the concrete ControlConfiguration type.
            // The object counts as a slot only if it is found and its description has the
            // ITraySlot capability; otherwise the result is false.
            var mo = ((ControlConfiguration)this.ControlConfiguration).DataService.GetMachineObject(machineObjectReference, ParameterFragment.None);
            return mo != null && mo.MachineObjectDescription.HasCapability("ITraySlot");
        }
        #region zooming
        /// <summary>
        /// gets and sets X scale 
        /// </summary>
        public virtual double ScaleX
        {
            get { return this._scaleX; }
            set
            {
                this._scaleX = value;
                this.OnPropertyChanged("ScaleX");
            }
        }

        /// <summary>
        /// gets and sets Y scale 
        /// </summary>
        public virtual double ScaleY
        {
            get { return this._scaleY; }
            set
            {
                this._scaleY = value;
                this.OnPropertyChanged("ScaleY");
                // SelectionScale is derived from ScaleY, so its change is announced here as well;
                // ScaleX changes do not affect it.
                this.OnPropertyChanged("SelectionScale");
            }
        }

        /// <summary>
        /// gets readonly selectionvalue for selection Ellipse
        /// </summary> 
        public virtual double SelectionScale
        {
            // Cancels the Y zoom: ScaleY 2 gives 0.5, so an element scaled by both factors ends up
            // at 1.
            get { return 1 / this._scaleY; }
        }
        #endregion


    }
}
