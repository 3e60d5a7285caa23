/*
 * Row in a teach point list that paints three columns: a caption, the saved reference value in the
 * disabled colour, and the current value, which can show an edit frame. UpdateDisplayNumber
 * formats Value and SavedValue through the formatter into cached strings. Paint only draws those
 * cached strings, so a change to either value must go through UpdateDisplayNumber before the next
 * repaint. Column boundaries are fixed pixel offsets, and the last column runs to the item width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    public class TeachPointListViewItem : NumericListViewItem
    {
        /// <summary>
        /// Inset in pixels between the edges of the third column and the edit frame.
        /// </summary>
        private const int margin = 2;
        private readonly StringFormat centerAlignedFormat;
        private string cachedNumberString;
        private string cachedRestoreNumberString;
        private string cachedRestoreUnitString;
        private string cachedUnitString;
        /// <summary>
        /// Left edges of the columns in pixels; each column ends where the next one begins.
        /// </summary>
        private readonly List<Int32> columns = new List<Int32>();
        private readonly StringFormat rightAlignedFormat;
        private double savedValue;

        public TeachPointListViewItem()
        {
            centerAlignedFormat = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            centerAlignedFormat.FormatFlags |= StringFormatFlags.NoWrap;

            rightAlignedFormat = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far };
            rightAlignedFormat.FormatFlags |= StringFormatFlags.NoWrap;

            // Column layout: the caption runs from 0 to 40, the saved value from 40 to 140, and
            // the current value from 140 to Width.
            columns.Add(0);
            columns.Add(40);
            columns.Add(140);
        }

        protected override void UpdateDisplayNumber()
        {
            String number;
            String unit;
            // Both values are formatted with the same limits, step and unit so the two columns can
            // be compared.
            Formatter.Format(Value, MinValue, MaxValue, IncrementValue, Unit, out number, out unit);
            cachedNumberString = number;
            cachedUnitString = unit;
            Formatter.Format(SavedValue, MinValue, MaxValue, IncrementValue, Unit, out number, out unit);
            cachedRestoreNumberString = number;
            cachedRestoreUnitString = unit;
        }

        /// <summary>
        ///     Gets or sets the saved value of the item.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DefaultValue(0)]
        public Double SavedValue
        {
            get
            {
                return savedValue;
            }
            set
            {
                // Clamped to MaxValue first and then to MinValue, so if MinValue exceeds MaxValue
                // the result is MinValue; with a range of 0 to 100, setting 150 stores 100.
                value = Math.Min(MaxValue, value);
                value = Math.Max(MinValue, value);

                // Only a real change reformats the cached strings, repaints and raises
                // ValueChanged.
                if (value != SavedValue)
                {
                    savedValue = value;
                    UpdateDisplayNumber();
                    Refresh();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        public Int32 ColumnCount
        {
            get
            {
                return columns.Count;
            }
        }

        public Int32 GetColumnStart(Int32 columnIndex)
        {
            // Only the upper bound is checked here.
            if (columnIndex >= columns.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }
            return columns[columnIndex];
        }

        public Int32 GetColumnEnd(Int32 columnIndex)
        {
            if (columnIndex >= columns.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }
            if ((columnIndex + 1) < columns.Count)
            {
                return columns[columnIndex + 1];
            }
            // The last column ends at the item width.
            return Width;
        }

        public Int32 GetColumnWidth(Int32 columnIndex)
        {
            if (columnIndex >= columns.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }
            // Example: column 1 is 140 - 40 = 100 px wide, and column 2 is Width - 140.
            return GetColumnEnd(columnIndex) - GetColumnStart(columnIndex);
        }

        protected internal override void Paint(PaintEventArgs args)
        {
            Boolean isSelected = IsSelected;
            // Every rectangle below takes its vertical position and height from the clip
            // rectangle, not from the item bounds.
            Rectangle clip = args.ClipRectangle;

            // paint background
            if (isSelected)
            {
                args.Graphics.FillRectangle(Control.SelectedBrush, args.ClipRectangle);
            }
            else
            {
                args.Graphics.FillRectangle(Control.UnselectedBrush, args.ClipRectangle);
            }

            // grid
            if (Control.DrawGrid)
            {
                // Draws a line along the bottom of the row, plus vertical separators at the starts
                // of columns 1 and 2.
                args.Graphics.DrawLine(Control.GridPen, 0, clip.Bottom, Width, clip.Bottom);
                args.Graphics.DrawLine(Control.GridPen, GetColumnStart(1), args.ClipRectangle.Y, GetColumnStart(1), args.ClipRectangle.Bottom);
                args.Graphics.DrawLine(Control.GridPen, GetColumnStart(2), args.ClipRectangle.Y, GetColumnStart(2), args.ClipRectangle.Bottom);
            }

            // caption
            Rectangle nameRectangle = new Rectangle(Control.TextMargin, args.ClipRectangle.Y, GetColumnStart(1) - Control.TextMargin, args.ClipRectangle.Height);
            args.Graphics.DrawString(Caption ?? String.Empty, Control.CaptionFont, Control.TextBrush, nameRectangle, centerAlignedFormat);

            if (IsEditing)
            {
                // The frame starts 1 + 2 px past x 140, that is at 143, and is 3 + 4 px narrower
                // than column 2, which leaves room for the separator and the border.
                Rectangle editControlRectangle =
                    new Rectangle(
                        GetColumnStart(2) + 1 + margin,
                        args.ClipRectangle.Y + margin,
                        GetColumnWidth(2) - 3 - (margin * 2),
                        args.ClipRectangle.Height - 1 - (margin * 2));
                args.Graphics.FillRectangle(Control.UnselectedBrush, editControlRectangle);

                EditControlRenderer.RenderSelectedBorder(args.Graphics, editControlRectangle);
            }

            // Standard position
            Brush brushToUse = Control.DisabledTextBrush;
            // The saved value is always drawn with the disabled brush, right-aligned, with the
            // text margin on both sides and 10 more pixels kept free on the right.
            Rectangle valueRectangle = new Rectangle(GetColumnStart(1) + Control.TextMargin + 1, args.ClipRectangle.Y, GetColumnWidth(1) - 2 * Control.TextMargin - 10, args.ClipRectangle.Height);
            args.Graphics.DrawString(cachedRestoreNumberString + " " + cachedRestoreUnitString, Control.Font, brushToUse, valueRectangle, rightAlignedFormat);

            // Current value
            brushToUse = IsReadOnly ? Control.DisabledTextBrush : Control.TextBrush;
            valueRectangle = new Rectangle(GetColumnStart(2) + Control.TextMargin + 1, args.ClipRectangle.Y, GetColumnWidth(2) - 2 * Control.TextMargin - 10, args.ClipRectangle.Height);
            args.Graphics.DrawString(cachedNumberString + " " + cachedUnitString, Control.Font, brushToUse, valueRectangle, rightAlignedFormat);
        }
	}
}
