/*
 * Holds the positions of one tray slot and answers lookups by column and row. The tray never
 * stores its own type: TrayType, Slot and Label are read anew each time by asking the owning
 * TrayHolder for the slot whose index matches SlotIndex, so the tray follows changes made to that
 * slot. Update rebuilds the position list from the current tray type, and GetPosition relies on
 * the order in which that rebuild adds positions. Widths and the label fall back to fixed values
 * or a placeholder when no tray type is set.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusObjects.Spezialized;


using Telbezo.Palplus.Integration.Controls.TrayControls;
using Telbezo.Palplus.Integration.Driver.Controls;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// Defines a "tray" in the viewmodel groups (near view is to model) 
    /// positions (wells, riffle channels, reference material positions, etc.).
    /// </summary>
    public abstract class Tray : ViewModelBase
    {
        /// <summary>
        /// Filled only by UpdateInternal through the protected helpers; Positions hands out this
        /// same observable instance, so bound views see each rebuild.
        /// </summary>
        private readonly ObservableCollection<Position> positions = new ObservableCollection<Position>();
        private readonly TrayHolder container;
        private readonly int slotIndex;

        protected Tray(TrayHolder container, int slotIndex)
        {
            this.container = container;
            this.slotIndex = slotIndex;
            // Both fields must be set before this call, because UpdateInternal reads TrayType
            // through container.GetSlot(this), which matches on SlotIndex. Since UpdateInternal is
            // virtual, an override runs here before the derived constructor body, so it cannot
            // depend on fields that body sets.
            Update();
        }

        /// <summary>
        /// Indexes by list position, not by column or row; an index outside the list throws from
        /// the collection instead of returning null.
        /// </summary>
        protected internal Position this[int index]
        {
            get
            {
                return positions[index];
            }
        }

        protected void ClearPositions()
        {
            positions.Clear();
        }

        protected void AddPosition(Position position)
        {
            positions.Add(position);
        }

        protected void RemovePosition(Position position)
        {
            positions.Remove(position);
        }

        /// <summary>
        /// Returns the position given by column and row at this tray.
        /// </summary>
        /// <param name="column">The column index.</param>
        /// <param name="row">The row index.</param>
        /// <returns>The position or null if not found.</returns>
        public Position GetPosition(int column, int row)
        {
            // Checked first so that a missing or None tray type gives null before TrayType is
            // dereferenced.
            if (IsEmpty)
            {
                return null;
            }
            if (TrayType.TrayKind == TrayKind.Vial || TrayType.TrayKind == TrayKind.Centrifuge) //centrifuge or SOAR tray -> column/row
            {
                // Vial and centrifuge positions come from the tray type's cavities, so the grid
                // may have gaps and is searched by coordinates, giving null when no cavity
                // matches.
                return positions.FirstOrDefault(p => p.Column == column && p.Row == row);
            } 
            else //autosampler tray -> arbitrary index oder columns and arbitrary index or rows as simple list and iteration
            {
                int index;
                if (TrayType.IndexingOrientation == IndexingOrientation.Vertical) //by columns
                {
                    // For other trays UpdateInternal adds positions row by row, so column + row *
                    // Columns is the list index: with 8 columns, column 2 row 1 is entry 10.
                    index = column + row * TrayType.Columns;    
                    return this[index];
                }
                else //by row
                {
                    index = column + row * TrayType.Columns;
                    return this[index];
                }

            }
        }

        public IEnumerable<Position> Positions
        {
            get { return positions; }
        }

        internal void Update()
        {
            UpdateInternal();
        }

        protected virtual void UpdateInternal()
        {
            ClearPositions();
            if (TrayType == null)
            {
                return;
            }
            var trayType = TrayType;
            if ((trayType.TrayKind == TrayKind.Vial) || (trayType.TrayKind == TrayKind.Centrifuge))
            {
                // Sorting by row then column gives the list the same row-major order as the grid
                // branch; the position number comes from the cavity's own Index.
                foreach (var vialOrRod in trayType.Cavities.OrderBy(p => p.Row).ThenBy(p => p.Column))
                {
                    AddPosition(new Position(this, vialOrRod.Index, vialOrRod.Column, vialOrRod.Row));
                }
            }
            else
            {
                if (this.TrayType.IndexingOrientation == IndexingOrientation.Vertical)
                {
                    for (var row = 0; row < this.TrayType.Rows; row++)
                    {
                        for (var column = 0; column < this.TrayType.Columns; column++)
                        {
                            // Numbers run along each row starting at 1: with 8 columns, column 2
                            // row 1 gets 1 + 2 + 8 = 11.
                            var indexJoined = 1 + column + row * this.TrayType.Columns;
                            AddPosition(new Position(this, indexJoined, column, row));
                        }
                    }
                }
                else
                {
                    for (var row = 0; row < this.TrayType.Rows; row++)
                    {
                        for (var column = 0; column < this.TrayType.Columns; column++)
                        {
                            // Numbers run down each column starting at 1, while the list itself is
                            // still filled row by row: with 6 rows, column 2 row 1 gets 1 + 1 + 12
                            // = 14.
                            var indexJoined = 1 + row + column * this.TrayType.Rows;                            
                            AddPosition(new Position(this, indexJoined, column, row));
                        }
                    }
                }
            }
            // Label depends on the tray and vial types that this rebuild has just read, so
            // bindings are told to refresh it.
            Notify("Label");
        }

        public double SlotLengthX
        {
            get
            {
                // With a tray type set, both branches return its width; only the fallback for an
                // unset type differs between gas bench holders and others.
                if (Container.IsGasbenchTrayHolder)
                {
                    if (TrayType != null)
                        return TrayType.LengthX;
                    return 0.351;
                }
                else
                {
                    if (TrayType != null)
                        return TrayType.LengthX;
                    return 0.251;
                }
            }
        }

        public TrayType TrayType
        {
            get
            {
                // Read through the holder on every access and not cached, so the result changes as
                // soon as the slot's tray type changes.
                var slot = Slot;
                if (slot != null)
                {
                    return slot.TrayType;
                }
                return null;
            }
        }

        public TraySlot Slot
        {
            get
            {
                if (container == null)
                {
                    return null;
                }
                return container.GetSlot(this);
            }
        }

        public abstract TrayKind TrayKind { get; }

        public int SlotIndex 
        {
            get
            {
                return slotIndex;
            }
        }

        public int DisplayIndex
        {
            get
            {
                // Turns the 0-based slot index into a 1-based number for display, e.g. slot 0
                // shows as 1; negative values pass through unchanged.
                int result = SlotIndex;
                if (result < 0)
                    return result;
                return ++result;
            }
        }

        public TrayHolder Container
        {
            get { return container; }
        }
        public bool IsEmpty
        {
            get
            {
                return (TrayType == null) || TrayType == TrayType.None;
            }
        }

        public bool IsNotEmpty
        {
            get { return !IsEmpty; }
        }

        public string Label
        {
            get
            {
                if (TrayType != TrayType.None)
                {
                    // Builds two lines: the tray type name, then the slot's vial type name, each
                    // left empty when missing.
                    var result = new StringBuilder();
                    result.AppendLine(TrayType != null ? TrayType.Name : string.Empty);
                    result.Append(this.Slot != null && this.Slot.VialType != null ? this.Slot.VialType.Name : string.Empty);
                    return result.ToString();
                }
                else
                    return "(no tray)";
            }
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            result.Append("[Tray: slot=");
            result.Append(DisplayIndex);
            result.Append(']');
            return result.ToString();
        }
    }
}
