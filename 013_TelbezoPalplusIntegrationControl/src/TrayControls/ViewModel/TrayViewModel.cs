namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;

    using Telbezo.Palplus.Integration.Driver;
    using Telbezo.Palplus.Integration.Driver.Controls;
    using Telbezo.Palplus.Resources;

    using Task = System.Threading.Tasks.Task;

    /// <summary>
    /// The view model of the tray control.
    /// </summary>
    public class TrayViewModel : TrayViewModelBase
    {
        /// <summary>
        /// The selection modes.
        /// </summary>
        protected readonly ObservableCollection<PositionSelectionMode> selectionModes =
            new ObservableCollection<PositionSelectionMode>();

        /// <summary>
        /// Initializes a new instance of the TrayViewModel class.
        /// </summary>
        public TrayViewModel()
        {
            var trayResources = new ResourceDictionary();
            trayResources.Source = new Uri(
                "/Telbezo.Palplus.Integration.Controls;component/Implementation/TrayControls/WPF/TrayResources.xaml",
                UriKind.RelativeOrAbsolute);
            // The sequence mode is selected at start, so SelectedSelectionMode has a value before
            // the user picks one. Each mode carries its own ordering delegate, which
            // UpdateProcessingList and LastSelectedVialPositions apply.
            this.selectionModes.Add(new PositionSelectionMode(
                    ControlsResources.Tray_SelectionMode_InSequence,
                    ResourcesWpfMapper.ControlImages.GetBitmapSource("InjectionOrderSequence"),
                    this.SortByIndex) { IsSelected = true });
            this.selectionModes.Add(new PositionSelectionMode(
                ControlsResources.Tray_SelectionMode_ByColumn,
                ResourcesWpfMapper.ControlImages.GetBitmapSource("InjectionOrderColumns"),
                this.SortByColumn));
            this.selectionModes.Add(new PositionSelectionMode(
                ControlsResources.Tray_SelectionMode_ByRow,
                ResourcesWpfMapper.ControlImages.GetBitmapSource("InjectionOrderRows"),
                this.SortByRow));
            this.selectionModes.Add(new PositionSelectionMode(
                ControlsResources.Tray_SelectionMode_ShortestX,
                ResourcesWpfMapper.ControlImages.GetBitmapSource("InjectionOrderShortestX"),
                this.SortByShortestX));
            this.selectionModes.Add(new PositionSelectionMode(
                ControlsResources.Tray_SelectionMode_ShortestY,
                ResourcesWpfMapper.ControlImages.GetBitmapSource("InjectionOrderShortestY"),
                this.SortByShortestY));
        }

        /// <summary>
        /// Sorts by index.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A sorted IEnumerable.</returns>
        private IEnumerable<ProcessingEntry> SortByIndex(IEnumerable<ProcessingEntry> input)
        {
            // Slot comes first, so entries on different trays never interleave. Within a slot they
            // follow the position index.
            return input.OrderBy(p => p.Tray.SlotIndex).ThenBy(p => p.Index);
        }

        /// <summary>
        /// Sorts by column.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A sorted IEnumerable.</returns>
        private IEnumerable<ProcessingEntry> SortByColumn(IEnumerable<ProcessingEntry> input)
        {
            // Column-major order within each slot: every row of column 0, then every row of column
            // 1, and so on.
            return input.OrderBy(p => p.Tray.SlotIndex).ThenBy(p => p.Position.Column).ThenBy(p => p.Position.Row);
        }

        /// <summary>
        /// Sorts by row.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A sorted IEnumerable.</returns>
        private IEnumerable<ProcessingEntry> SortByRow(IEnumerable<ProcessingEntry> input)
        {
            // Row-major order within each slot: every column of row 0, then every column of row 1,
            // and so on.
            return input.OrderBy(p => p.Tray.SlotIndex).ThenBy(p => p.Position.Row).ThenBy(p => p.Position.Column);
        }

        /// <summary>
        /// Sorts the by shortest x.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A sorted IEnumerable.</returns>
        private IEnumerable<ProcessingEntry> SortByShortestX(IEnumerable<ProcessingEntry> input)
        {
            // The input is materialized first so that the start position can be picked from it and
            // the same entries can then be sorted, without enumerating the input twice.
            List<ProcessingEntry> entries = input.ToList();
            ProcessingEntry start = this.GetStartPositionShortestX(entries);
            // The key snakes row by row from the start position. The start row runs to the right
            // of the start column. Every later row adds the rest of the start row, reverses
            // direction on odd row steps and adds one full row width per row step beyond the
            // first.
            Func<ProcessingEntry, int> funcRowSorting = delegate(ProcessingEntry p)
                {
                    int ordering;
                    // Rows before the start row give a negative step. C# keeps the sign in %, so
                    // an odd negative step still counts as odd, and those entries usually get
                    // negative keys.
                    int stepsRow = p.Position.Row - start.Position.Row;
                    if (stepsRow == 0)
                    {
                        ordering = p.Position.Column - start.Position.Column;
                    }
                    else
                    {
                        // This counts the positions left in the start row after the start column.
                        // Example with 3 columns and the start at column 1: 3 - 1 - 1 = 1.
                        ordering = (p.Tray.TrayType.Columns - 1) - start.Position.Column;
                        // Continuing that example, row step 1 is odd and is walked right to left,
                        // so column 2 gets 1 + 0 = 1 and column 0 gets 1 + 2 = 3. Row step 2 is
                        // even and is walked left to right, adding 3 for the full row, so column 0
                        // gets 1 + 0 + 3 = 4.
                        ordering += (stepsRow % 2 == 0) ? p.Position.Column : (p.Tray.TrayType.Columns - 1)
                                                                              - p.Position.Column;
                        ordering += (stepsRow - 1) * p.Tray.TrayType.Columns;
                    }

                    return ordering;
                };
            // Trays stay grouped by slot, and the path order applies only within a slot. Entries
            // with equal keys keep their input order because OrderBy and ThenBy are stable.
            return
                entries.OrderBy(p => p.Tray.SlotIndex)
                    .ThenBy(funcRowSorting);
        }

        /// <summary>
        /// Sorts the by shortest y.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A sorted IEnumerable.</returns>
        private IEnumerable<ProcessingEntry> SortByShortestY(IEnumerable<ProcessingEntry> input)
        {
            List<ProcessingEntry> entries = input.ToList();
            // The shortest-Y key is the shortest-X key with rows and columns swapped, so the path
            // snakes down one column and back up the next. Example with a 4-row tray and the start
            // at row 1 of column 0: rows 2 and 3 of column 0 get keys 1 and 2. Column 1 is odd, so
            // rows 3, 2, 1, 0 get keys 2, 3, 4, 5. Column 2 is even, so rows 0 to 3 get keys 6 to
            // 9.
            ProcessingEntry start = this.GetStartPositionShortestY(entries);
            Func<ProcessingEntry, int> funcColumnSorting = delegate(ProcessingEntry p)
                {
                    int ordering;
                    int stepsColumn = p.Position.Column - start.Position.Column;
                    if (stepsColumn == 0)
                    {
                        ordering = p.Position.Row - start.Position.Row;
                    }
                    else
                    {
                        ordering = (p.Tray.TrayType.Rows - 1) - start.Position.Row;
                        ordering += (stepsColumn % 2 == 0) ? p.Position.Row : (p.Tray.TrayType.Rows - 1)
                                                                              - p.Position.Row;
                        ordering += (stepsColumn - 1) * p.Tray.TrayType.Rows;
                    }

                    return ordering;
                };
            return
                entries.OrderBy(p => p.Tray.SlotIndex)
                    .ThenBy(funcColumnSorting);
        }

        /// <summary>
        /// Gets the selection modes.
        /// </summary>
        /// <value>
        /// The selection modes.
        /// </value>
        public IEnumerable<PositionSelectionMode> SelectionModes
        {
            get
            {
                return this.selectionModes;
            }
        }

        /// <summary>
        /// Gets the selected selection mode.
        /// </summary>
        /// <value>
        /// The selected selection mode.
        /// </value>
        public PositionSelectionMode SelectedSelectionMode
        {
            get
            {
                // Returns null when no mode is marked selected. Callers that order entries
                // dereference the result directly.
                return this.SelectionModes.FirstOrDefault(p => p.IsSelected);
            }
        }

        /// <summary>
        /// Clears the selections.
        /// </summary>
        internal void ClearSelections()
        {
            // With no holders there is nothing to reset, and the processing list is left
            // untouched.
            if (!this.Holders.Any())
            {
                return;
            }

            // The entries are deselected before the list is cleared, so any view still holding
            // them sees the change. The tray positions are reset next, and the indices are
            // recomputed last so that they match the emptied list.
            foreach (var entry in this.ProcessingEntries)
            {
                entry.IsSelected = false;
            }

            foreach (var holder in this.Holders.OrderBy(p => p.Name))
            {
                foreach (var tray in holder.TraysOfSlots)
                {
                    foreach (var pos in tray.Positions)
                    {
                        pos.IsSelected = false;
                    }
                }
            }

            this.processingEntries.Clear();
            this.UpdateEntryIndices();
        }

        /// <summary>
        /// Sets the selected positions.
        /// </summary>
        /// <param name="tray">The tray.</param>
        /// <param name="index">The index.</param>
        internal void SetSelectedPositions(IModuleReference tray, int index)
        {
            if (tray == null)
            {
                throw new ArgumentNullException("tray");
            }

            if (!this.Holders.Any())
            {
                return;
            }

            foreach (var holder in this.Holders)
            {
                // Trays are matched on the machine object id, not on reference identity.
                var actsTray = holder.TraysOfSlots.FirstOrDefault(x => x.Slot.TrayMachineObject.ObjectId == tray.ObjectId);
                if (actsTray != null)
                {
                    var position = actsTray.Positions.FirstOrDefault(x => x.Index == index);
                    // A missing index ends the whole search, so holders after this one are not
                    // checked.
                    if (position == null)
                    {
                        return;
                    }
                    position.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the last selected vial positions.
        /// </summary>
        /// <value>
        /// The last selected vial positions.
        /// </value>
        public override Position[] LastSelectedVialPositions
        {
            get
            {
                return base.LastSelectedVialPositions;
            }

            set
            {
                base.LastSelectedVialPositions = value;
                if (this.OnSelectedVialPositionChanged != null)
                {
                    // Handlers are raised on a thread-pool task, not on the calling thread, so a
                    // handler that touches WPF elements has to marshal back to the UI thread.
                    Task.Factory.StartNew(
                        () =>
                            {
                                var positions = new List<ISamplePosition>();
                                // The property is read again inside the task, so the positions
                                // reported are the ones current when the task runs, ordered by the
                                // mode selected at that time.
                                foreach (ProcessingEntry entry in 
                                         this.SelectedSelectionMode.OrderEntries(
                                             this.LastSelectedVialPositions.Select(x => new ProcessingEntry(x))))
                                {
                                    positions.Add(entry.Position.ToSamplePosition());
                                }
                                this.OnSelectedVialPositionChanged(
                                    this,
                                    new SamplePositionsChangedEventArgs(positions.ToArray()));
                            });
                }
            }
        }

        /// <summary>
        /// Occurs when [on selected vial position changed].
        /// </summary>
        public event EventHandler<SamplePositionsChangedEventArgs> OnSelectedVialPositionChanged;

        /// <summary>
        /// Updates the processing list.
        /// </summary>
        protected internal void UpdateProcessingList()
        {
            if (!this.Holders.Any())
            {
                return;
            }

            // Existing entries lose their selection mark. Entries built from positions selected
            // now are marked instead.
            foreach (var entry in this.ProcessingEntries)
            {
                entry.IsSelected = false;
            }

            var selectedEntries = new List<ProcessingEntry>();
            // Holders are processed in name order, and each holder's selection is ordered on its
            // own. The holders' blocks are then appended one after another.
            foreach (var holder in this.Holders.OrderBy(p => p.Name))
            {
                // The list is reused per holder. It is cleared here so that one holder's entries
                // are not ordered or added again with the next holder.
                selectedEntries.Clear();
                foreach (var tray in holder.TraysOfSlots)
                {
                    foreach (var pos in tray.Positions)
                    {
                        if (pos.IsSelected)
                        {
                            var entry = new ProcessingEntry(tray, pos);
                            selectedEntries.Add(entry);
                            entry.IsSelected = true;
                        }

                        // Position selection is consumed: once a position becomes an entry, its
                        // tray mark is cleared, so a second call without a new selection adds
                        // nothing.
                        pos.IsSelected = false;
                    }
                }

                // New entries are appended after the entries already in the processing list.
                foreach (var entry in this.SelectedSelectionMode.OrderEntries(selectedEntries))
                {
                    this.processingEntries.Add(entry);
                }
            }

            // Indices are recomputed after all appends so that they follow the final list order.
            this.UpdateEntryIndices();
        }
    }

    /// <summary>
    /// Position on the tray.
    /// </summary>
    public class Position : ViewModelBase
    {
        /// <summary>
        /// The column.
        /// </summary>
        private readonly int column;

        /// <summary>
        /// The row.
        /// </summary>
        private readonly int row;

        /// <summary>
        /// The tray.
        /// </summary>
        private readonly Tray tray;

        /// <summary>
        /// The index.
        /// </summary>
        private readonly int index;

        /// <summary>
        /// The vial state.
        /// </summary>
        private VialStates vialState;

        /// <summary>
        /// The is selected.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// The marked.
        /// </summary>
        private bool marked;

        /// <summary>
        /// The history.
        /// </summary>
        private IList<SamplePositionHistory> history;

        /// <summary>
        /// The selected history entry.
        /// </summary>
        private SamplePositionHistory selectedHistoryEntry;

        /// <summary>
        /// Initializes a new instance of the <see cref="Position"/> class.
        /// </summary>
        /// <param name="tray">
        /// The tray.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="column">
        /// The column.
        /// </param>
        /// <param name="row">
        /// The row.
        /// </param>
        public Position(Tray tray, int index, int column, int row)
        {
            this.index = index;
            this.tray = tray;
            this.column = column;
            this.row = row;
        }

        /// <summary>
        /// Convert the position to a driver compatible <see cref="ISamplePosition"/>.
        /// </summary>
        /// <returns>
        /// A driver compatible position.
        /// </returns>
        public ISamplePosition ToSamplePosition()
        {
            // The slot is looked up with the 0-based tray slot index, while the sample position is
            // given the 1-based SlotIndex of this position.
            var container = this.tray.Container;
            var slot = container.GetSlot(this.tray.SlotIndex);
            return Telbezo.Palplus.Integration.Driver.Implementation.SamplePosition.From(container.MachineObjectReference,
                slot.TrayMachineObject.GetReference(), this.SlotIndex, this.Index);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is marked.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is marked; otherwise, <c>false</c>.
        /// </value>
        public bool IsMarked
        {
            get
            {
                return this.marked;
            }

            set
            {
                // The change is notified only when the value actually differs, which avoids
                // redundant binding updates.
                if (value != this.marked)
                {
                    this.marked = value;
                    this.Notify("IsMarked");
                }
            }
        }

        /// <summary>
        /// Gets the history.
        /// </summary>
        /// <value>
        /// The history.
        /// </value>
        public IEnumerable<SamplePositionHistory> History
        {
            get
            {
                return this.history;
            }
        }

        /// <summary>
        /// Clears the history.
        /// </summary>
        internal void ClearHistory()
        {
            // With no history yet there is nothing to clear, and no change notification is raised.
            if (this.history == null)
            {
                return;
            }

            this.history.Clear();
            this.Notify("History");
            this.SelectedHistoryEntry = null;
        }

        /// <summary>
        /// Gets or sets the selected history entry.
        /// </summary>
        /// <value>
        /// The selected history entry.
        /// </value>
        public SamplePositionHistory SelectedHistoryEntry
        {
            get
            {
                // Without an explicit choice the newest history entry is shown. With an empty
                // history this returns null.
                if (this.selectedHistoryEntry == null && this.history != null)
                {
                    return this.history.LastOrDefault();
                }

                return this.selectedHistoryEntry;
            }

            set
            {
                this.selectedHistoryEntry = value;
                this.Notify("SelectedHistoryEntry");
            }
        }

        /// <summary>
        /// The add history.
        /// </summary>
        /// <param name="historyEntry">
        /// The history entry.
        /// </param>
        internal void AddHistory(SamplePositionHistory historyEntry)
        {
            // History is created on first use, so History stays null until an entry is added.
            if (this.history == null)
            {
                this.history = new ObservableCollection<SamplePositionHistory>();
            }

            this.history.Add(historyEntry);
            // This goes through the property setter, so the newly added entry becomes the selected
            // one and a change notification is raised.
            this.SelectedHistoryEntry = historyEntry;
        }

        /// <summary>
        /// Gets or sets the vial state.
        /// </summary>
        /// <value>
        /// The vial state.
        /// </value>
        public VialStates VialState
        {
            get
            {
                return this.vialState;
            }

            set
            {
                // This notifies only on a real change, as IsMarked does.
                if (this.vialState != value)
                {
                    this.vialState = value;
                    this.Notify("VialState");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // This notifies only on a real change. Setting the same value inside the loops of
                // the tray view model raises nothing.
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.Notify("IsSelected");
                }
            }
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index
        {
            get
            {
                return this.index;
            }
        }

        /// <summary>
        /// Gets the consecutive index.
        /// </summary>
        /// <value>
        /// The consecutive index.
        /// </value>
        public int ConcecutiveIndex
        {
            get
            {
                // The tray's starting index within the source plus this position's index, giving a
                // number that runs on across slots.
                return this.tray.Container.TraySourceViewModel.GetStartingConcecutiveIndexOf(this.tray.Slot)
                       + this.Index;
            }
        }

        /// <summary>
        /// Gets the column.
        /// </summary>
        /// <value>
        /// The column.
        /// </value>
        public int Column
        {
            get
            {
                return this.column;
            }
        }

        /// <summary>
        /// Gets the row.
        /// </summary>
        /// <value>
        /// The row.
        /// </value>
        public int Row
        {
            get
            {
                return this.row;
            }
        }

        /// <summary>
        /// Gets the name of the container.
        /// </summary>
        /// <value>
        /// The name of the container.
        /// </value>
        public string ContainerName
        {
            get
            {
                return this.tray.Container.Name;
            }
        }

        /// <summary>
        /// Gets the tray.
        /// </summary>
        /// <value>
        /// The tray.
        /// </value>
        internal Tray Tray
        {
            get
            {
                return this.tray;
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName
        {
            get
            {
                // This renders as container name, 1-based slot and index, for example
                // "Rack:Slot2:5".
                return string.Format("{0}:Slot{1}", this.ContainerName, this.SlotIndex) + ':' + this.Index;
            }
        }

        /// <summary>
        /// Gets the index of the slot.
        /// </summary>
        /// <value>
        /// The index of the slot.
        /// </value>
        public int SlotIndex
        {
            get
            {
                // Exposed 1-based. Tray.SlotIndex 0 shows as slot 1.
                return this.tray.SlotIndex + 1;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[Position: column={0}, row={1}]", this.Column, this.Row);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">
        /// The object to compare with the current object. 
        /// </param>
        public override bool Equals(object obj)
        {
            var pos = obj as Position;
            if (pos == null)
            {
                return false;
            }

            // Two positions are equal when container name, 1-based slot and index render the same
            // text, whatever their row, column or state.
            return pos.DisplayName.Equals(this.DisplayName);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // This is built from the same container name, slot and index that DisplayName uses, so
            // positions that compare equal produce the same hash code.
            return this.ContainerName.GetHashCode() ^ this.SlotIndex ^ this.Index;
        }
    }

    /// <summary>
    /// Represents a rack item type.
    /// </summary>
    public abstract class RackItemType : ViewModelBase
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        public abstract double Diameter { get; }

        /// <summary>
        /// Gets the machine object reference.
        /// </summary>
        /// <value>
        /// The machine object reference.
        /// </value>
        public abstract Palplus.Base.MachineObjectReference MachineObjectReference { get; }
    }
    /// <summary>
    /// Represents a vial.
    /// </summary>
    public class VialType : RackItemType
    {
        /// <summary>
        /// The vial type object.
        /// </summary>
        private readonly PalPlusObjects.MachineObjects.VialType vialTypeObject;

        /// <summary>
        /// The diameter.
        /// </summary>
        private readonly double diameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="VialType"/> class.
        /// </summary>
        /// <param name="vialTypeObject">
        /// The vial type object.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// vialTypeObject
        /// </exception>
        public VialType(PalPlusObjects.MachineObjects.VialType vialTypeObject)
        {
            if (vialTypeObject == null)
            {
                throw new ArgumentNullException("vialTypeObject");
            }

            this.vialTypeObject = vialTypeObject;
            // The diameter is read once at construction, so later changes on the machine object
            // are not reflected.
            this.diameter = vialTypeObject.Diameter.Value;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return this.vialTypeObject.Name;
            }
        }

        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        public override double Diameter
        {
            get
            {
                return this.diameter;
            }
        }

        /// <summary>
        /// Gets the machine object reference.
        /// </summary>
        /// <value>
        /// The machine object reference.
        /// </value>
        public override Palplus.Base.MachineObjectReference MachineObjectReference
        {
            get
            {
                return this.vialTypeObject.GetReference();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[VialType: {0}]", this.Name);
        }
    }

    /// <summary>
    /// Represents a liner type.
    /// </summary>
    public class LinerType : RackItemType
    {
        /// <summary>
        /// The liner type object.
        /// </summary>
        private readonly PalPlusObjects.MachineObjects.LinerType linerTypeObject;

        /// <summary>
        /// The diameter.
        /// </summary>
        private readonly double diameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinerType"/> class.
        /// </summary>
        /// <param name="linerTypeObject">
        /// The liner type object.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// vialTypeObject
        /// </exception>
        public LinerType(PalPlusObjects.MachineObjects.LinerType linerTypeObject)
        {
            if (linerTypeObject == null)
            {
                throw new ArgumentNullException("vialTypeObject");
            }

            this.linerTypeObject = linerTypeObject;
            // The diameter is read once at construction, so later changes on the machine object
            // are not reflected.
            this.diameter = linerTypeObject.Diameter.Value;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return this.linerTypeObject.Name;
            }
        }

        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        public override double Diameter
        {
            get
            {
                return this.diameter;
            }
        }

        /// <summary>
        /// Gets the machine object reference.
        /// </summary>
        /// <value>
        /// The machine object reference.
        /// </value>
        public override Palplus.Base.MachineObjectReference MachineObjectReference
        {
            get
            {
                return this.linerTypeObject.GetReference();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[LinerType: {0}]", this.Name);
        }
    }

    /// <summary>
    /// Represents a uSPE cartridge type.
    /// </summary>
    public class UspeCartridgeType : RackItemType
    {
        /// <summary>
        /// The uspeCartridgeType object.
        /// </summary>
        private readonly PalPlusObjects.MachineObjects.UspeCartridgeType uspeCartridgeTypeObject;

        /// <summary>
        /// The diameter.
        /// </summary>
        private readonly double diameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="UspeCartridgeType"/> class.
        /// </summary>
        /// <param name="uspeCartridgeTypeObject">
        /// The uSPE cartridge type object.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// vialTypeObject
        /// </exception>
        public UspeCartridgeType(PalPlusObjects.MachineObjects.UspeCartridgeType uspeCartridgeTypeObject)
        {
            if (uspeCartridgeTypeObject == null)
            {
                throw new ArgumentNullException("vialTypeObject");
            }

            this.uspeCartridgeTypeObject = uspeCartridgeTypeObject;
            // The diameter is read once at construction, so later changes on the machine object
            // are not reflected.
            diameter = uspeCartridgeTypeObject.Diameter.Value;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return this.uspeCartridgeTypeObject.Name;
            }
        }

        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        public override double Diameter
        {
            get
            {
                return this.diameter;
            }
        }

        /// <summary>
        /// Gets the machine object reference.
        /// </summary>
        /// <value>
        /// The machine object reference.
        /// </value>
        public override Palplus.Base.MachineObjectReference MachineObjectReference
        {
            get
            {
                return this.uspeCartridgeTypeObject.GetReference();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[uSPECartridgeType: {0}]", this.Name);
        }
    }
    /// <summary>
    /// Represents a tip type.
    /// </summary>
    public class TipType : RackItemType
    {
        /// <summary>
        /// The tipType object.
        /// </summary>
        private readonly PalPlusObjects.MachineObjects.TipType tipTypeObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="TipType"/> class.
        /// </summary>
        /// <param name="tipTypeObject">
        /// The tip type object.
        /// </param>
        /// <exception cref="System.ArgumentNullException">tipTypeObject</exception>
        public TipType(PalPlusObjects.MachineObjects.TipType tipTypeObject)
        {
            if (tipTypeObject == null)
            {
                throw new ArgumentNullException("tipTypeObject");
            }

            this.tipTypeObject = tipTypeObject;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return this.tipTypeObject.Name;
            }
        }

        /// <summary>
        /// Gets the diameter.
        /// </summary>
        /// <value>
        /// The diameter.
        /// </value>
        /// <remarks>
        /// Gets fixed value 0 because there are no real diameters for tip types.
        /// </remarks>
        public override double Diameter
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the required rack.
        /// </summary>
        /// <value>
        /// The required rack.
        /// </value>
        public Palplus.Base.MachineObjectReference RequiredRack
        {
            get
            {
                // This is read from the machine object on every access, unlike the cached
                // diameters of the other item types.
                return this.tipTypeObject.RequiredRack.Value;
            }
        }

        /// <summary>
        /// Gets the machine object reference.
        /// </summary>
        /// <value>
        /// The machine object reference.
        /// </value>
        public override Palplus.Base.MachineObjectReference MachineObjectReference
        {
            get
            {
                return this.tipTypeObject.GetReference();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[TipType: {0}]", this.Name);
        }
    }
}
