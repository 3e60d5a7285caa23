using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel
{
    /// <summary>
    /// Order in which the positions of a grid tray are numbered: along the rows (Horizontal) or
    /// down the columns (Vertical); the value is the IndexingOrientation parameter of the type.
    /// </summary>
    public enum IndexingOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    /// <summary>
    /// A cavity of a custom tray type: its index and the column and row it falls in.
    /// </summary>
    public class TrayCavity
    {
        internal TrayCavity(int index, Vector offset)
        {
            Index = index;
            Offset = offset;
        }

        public int Index { get; private set; }

        public int Column { get; internal set; }

        public int Row { get; internal set; }

        internal Vector Offset { get; private set; }
    }

    /// <summary>
    /// A rack or well plate type as the tray controls show it: its grid, size and the number of
    /// slots it takes. Custom types get their grid from the offsets of their cavities.
    /// </summary>
    public class TrayType
    {
        /// <summary>
        /// The choice "no tray" of a slot.
        /// </summary>
        public static readonly TrayType None = new TrayType();

        private readonly List<TrayCavity> cavities = new List<TrayCavity>();

        private TrayType()
        {
            Name = string.Empty;
            TrayKind = TrayKind.None;
            SlotSpan = 1;
        }

        public TrayType(RackTypeRectangle rackType)
        {
            Name = rackType.Name;
            MachineObjectReference = rackType.GetReference();
            TrayKind = TrayKind.Rack;
            SetSlotOffset(rackType.SlotOffset.Value);
            Rows = rackType.Rows.Value;
            Columns = rackType.Columns.Value;
            LengthX = rackType.LengthX.Value;
            LengthY = rackType.LengthY.Value;
            IndexingOrientation = (IndexingOrientation)rackType.IndexingOrientation.Value;
            SlotSpan = rackType.SlotSpan.Value > 0 ? rackType.SlotSpan.Value : 1;
        }

        public TrayType(RackTypeCustom rackType)
        {
            Name = rackType.Name;
            MachineObjectReference = rackType.GetReference();
            TrayKind = TrayKind.RackCustom;
            SetSlotOffset(rackType.SlotOffset.Value);
            LengthX = rackType.LengthX.Value;
            LengthY = rackType.LengthY.Value;
            SlotSpan = 1;
        }

        public TrayType(WellPlateTypeRectangle wellPlateType)
        {
            Name = wellPlateType.Name;
            MachineObjectReference = wellPlateType.GetReference();
            TrayKind = TrayKind.Wellplate;
            SetSlotOffset(wellPlateType.SlotOffset.Value);
            Rows = wellPlateType.Rows.Value;
            Columns = wellPlateType.Columns.Value;
            LengthX = wellPlateType.LengthX.Value;
            LengthY = wellPlateType.LengthY.Value;
            IndexingOrientation = (IndexingOrientation)wellPlateType.IndexingOrientation.Value;
            SlotSpan = 1;
        }

        public TrayType(WellPlateTypeCustom wellPlateType)
        {
            Name = wellPlateType.Name;
            MachineObjectReference = wellPlateType.GetReference();
            TrayKind = TrayKind.WellplateCustom;
            SetSlotOffset(wellPlateType.SlotOffset.Value);
            LengthX = wellPlateType.LengthX.Value;
            LengthY = wellPlateType.LengthY.Value;
            SlotSpan = 1;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Offset of the tray in its slot, in m.
        /// </summary>
        public double SlotOffsetX { get; private set; }

        public double SlotOffsetY { get; private set; }

        public MachineObjectReference MachineObjectReference { get; private set; }

        public TrayKind TrayKind { get; private set; }

        public int Rows { get; private set; }

        public int Columns { get; private set; }

        public double LengthX { get; private set; }

        public double LengthY { get; private set; }

        public IndexingOrientation IndexingOrientation { get; private set; }

        /// <summary>
        /// Number of holder slots a tray of this type covers.
        /// </summary>
        public int SlotSpan { get; private set; }

        public IEnumerable<TrayCavity> Cavities
        {
            get { return cavities; }
        }

        /// <summary>
        /// Number of positions of a tray of this type.
        /// </summary>
        public int PositionCount
        {
            get { return cavities.Any() ? cavities.Count : Rows * Columns; }
        }

        /// <summary>
        /// Adds a cavity (RackCavity or WellPlateCavity data) of a custom type.
        /// </summary>
        public void AddCavity(IMachineObjectData cavity)
        {
            cavities.Add(new TrayCavity(cavity.GetValue<int>("Index"), cavity.GetValue<Vector>("Offset")));
        }

        /// <summary>
        /// Gives every cavity the column of its X offset and the row of its Y offset among the
        /// distinct offsets of all cavities, and sets Columns and Rows to their counts.
        /// </summary>
        public void SetCavitiyColumnAndRow()
        {
            var xs = cavities.Select(c => System.Math.Round(c.Offset.X, 4)).Distinct().OrderBy(x => x).ToList();
            var ys = cavities.Select(c => System.Math.Round(c.Offset.Y, 4)).Distinct().OrderBy(y => y).ToList();
            foreach (var cavity in cavities)
            {
                cavity.Column = xs.IndexOf(System.Math.Round(cavity.Offset.X, 4));
                cavity.Row = ys.IndexOf(System.Math.Round(cavity.Offset.Y, 4));
            }
            Columns = xs.Count;
            Rows = ys.Count;
        }

        private void SetSlotOffset(Vector slotOffset)
        {
            SlotOffsetX = slotOffset.X;
            SlotOffsetY = slotOffset.Y;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
