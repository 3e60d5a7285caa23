/*
 * Custom-painted control that draws three header texts in equal thirds of its width, vertically
 * centered and trimmed with an ellipsis. Each setter stores its text, with null becoming empty,
 * and invalidates, so the next paint shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Header line of a three-column list: left, middle and right column titles.
    /// </summary>
    public class ColumnHeaderLabels : Control
    {
        private string columnHeaderLeft = string.Empty;
        private string columnHeaderMiddle = string.Empty;
        private string columnHeaderRight = string.Empty;

        public ColumnHeaderLabels()
        {
            // User painting with double buffering draws the texts without flicker. ResizeRedraw
            // repaints the whole control when its width, and so each third, changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TabStop = false;
        }

        public string ColumnHeaderLeft
        {
            get { return columnHeaderLeft; }
            set
            {
                // Null is stored as empty, so painting never receives a null string.
                columnHeaderLeft = value ?? string.Empty;
                Invalidate();
            }
        }

        public string ColumnHeaderMiddle
        {
            get { return columnHeaderMiddle; }
            set
            {
                columnHeaderMiddle = value ?? string.Empty;
                Invalidate();
            }
        }

        public string ColumnHeaderRight
        {
            get { return columnHeaderRight; }
            set
            {
                columnHeaderRight = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer division: a width of 100 gives thirds of 33, so the right column ends at 99
            // and the last pixel stays unused.
            int third = ClientSize.Width / 3;
            using (var brush = new SolidBrush(ForeColor))
            {
                var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                e.Graphics.DrawString(columnHeaderLeft, Font, brush, new RectangleF(0, 0, third, ClientSize.Height), format);
                e.Graphics.DrawString(columnHeaderMiddle, Font, brush, new RectangleF(third, 0, third, ClientSize.Height), format);
                e.Graphics.DrawString(columnHeaderRight, Font, brush, new RectangleF(2 * third, 0, third, ClientSize.Height), format);
            }
        }
    }
}
