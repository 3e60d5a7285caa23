/*
 * Row types for FormattedListViewItem lists that all paint through ListItemPainter. Each row has a
 * caption on the left and, depending on its type, a text value, a check marker, an arrow or an
 * image. None of the rows ever reports editing. Value setters invalidate so the row repaints. The
 * painter fills the background by selection or color, then draws the image, the caption and a
 * right-aligned value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// A list row with a caption and a text value, shown side by side.
    /// </summary>
    public class TextListViewItem : FormattedListViewItem
    {
        private string value = string.Empty;

        public override bool IsEditing
        {
            get { return false; }
        }

        public string Value
        {
            get { return value; }
            set
            {
                // Null is stored as empty, which the painter treats as no value.
                this.value = value ?? string.Empty;
                Invalidate();
            }
        }

        protected internal override void Paint(PaintEventArgs args)
        {
            ListItemPainter.PaintRow(this, args, Caption, Value, null);
        }
    }

    /// <summary>
    /// A list row with a check state.
    /// </summary>
    public class CheckListViewItem : FormattedListViewItem
    {
        private bool value;

        public override bool IsEditing
        {
            get { return false; }
        }

        public bool Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        protected internal override void Paint(PaintEventArgs args)
        {
            // The check state is drawn as a text marker in the value column.
            ListItemPainter.PaintRow(this, args, Caption, Value ? "[x]" : "[ ]", null);
        }
    }

    /// <summary>
    /// A list row standing for a command: caption and an optional image.
    /// </summary>
    public class ButtonListViewItem : FormattedListViewItem
    {
        public override bool IsEditing
        {
            get { return false; }
        }

        public Image Image { get; set; }

        public Image SelectedImage { get; set; }

        protected internal override void Paint(PaintEventArgs args)
        {
            // SelectedImage replaces Image only while the row is selected and SelectedImage is
            // set. With neither image set, none is drawn and the caption starts at the margin.
            ListItemPainter.PaintRow(this, args, Caption, string.Empty, IsSelected && SelectedImage != null ? SelectedImage : Image);
        }
    }

    /// <summary>
    /// A list row that leads to more (shown with an arrow).
    /// </summary>
    public class LinkListViewItem : FormattedListViewItem
    {
        public override bool IsEditing
        {
            get { return false; }
        }

        protected internal override void Paint(PaintEventArgs args)
        {
            // The arrow is passed as the value, so it appears right-aligned.
            ListItemPainter.PaintRow(this, args, Caption, ">", null);
        }
    }

    /// <summary>
    /// Draws a plain row: background by selection, image, caption left, value right.
    /// </summary>
    internal static class ListItemPainter
    {
        private const int Margin = 2;

        /// <summary>
        /// Background precedence: the selection brush first, then the row's own BackColor when set,
        /// else the list's unselected brush. The layout uses the paint clip rectangle as the row
        /// bounds. A BackColor brush is made per paint and disposed at once.
        /// </summary>
        public static void PaintRow(FormattedListViewItem item, PaintEventArgs args, string caption, string value, Image image)
        {
            var list = item.Control;
            var bounds = args.ClipRectangle;
            var graphics = args.Graphics;
            if (item.IsSelected)
            {
                graphics.FillRectangle(list.SelectedBrush, bounds);
            }
            else if (item.BackColor != Color.Empty)
            {
                using (var brush = new SolidBrush(item.BackColor))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }
            else
            {
                graphics.FillRectangle(list.UnselectedBrush, bounds);
            }

            int left = bounds.X + Margin;
            if (image != null)
            {
                // The image is drawn square, as wide as the row is high. For example, a 20-pixel
                // row at X 0 draws it from 2 to 22 and moves the caption to 24.
                graphics.DrawImage(image, left, bounds.Y, bounds.Height, bounds.Height);
                left += bounds.Height + Margin;
            }

            // A null CaptionFont falls back to the list's font. The value always uses the list's
            // font.
            var captionFont = list.CaptionFont ?? list.Font;
            var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            graphics.DrawString(caption ?? string.Empty, captionFont, list.TextBrush, new RectangleF(left, bounds.Y, bounds.Right - left, bounds.Height), format);
            // The value shares the caption's rectangle but ends a margin before the right edge.
            // Alignment is switched to far only after the caption is drawn, so the caption stays
            // left-aligned. An empty or null value draws nothing.
            if (!string.IsNullOrEmpty(value))
            {
                format.Alignment = StringAlignment.Far;
                graphics.DrawString(value, list.Font, list.TextBrush, new RectangleF(left, bounds.Y, bounds.Right - left - Margin, bounds.Height), format);
            }
        }
    }
}
