using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Draws the scroll bands of the terminal's lists: a band at the top or bottom edge with an
    /// arrow pointing in the scroll direction and a separator line towards the items.
    /// </summary>
    internal static class ScrollBarRenderer
    {
        public static void PaintScrollBar(PaintEventArgs e, Rectangle bounds, Brush background, Brush arrowBrush, Pen pen, DockStyle position,
                                          bool showArrow, bool showSeparator, int arrowWidth, int arrowHeight)
        {
            if (bounds.Height <= 0 || bounds.Width <= 0)
            {
                return;
            }

            var graphics = e.Graphics;
            graphics.FillRectangle(background, bounds);
            if (showArrow)
            {
                int centerX = bounds.X + bounds.Width / 2;
                int centerY = bounds.Y + bounds.Height / 2;
                int halfWidth = arrowWidth / 2;
                int halfHeight = arrowHeight / 2;
                Point[] arrow = position == DockStyle.Top
                    ? new[] { new Point(centerX - halfWidth, centerY + halfHeight), new Point(centerX + halfWidth, centerY + halfHeight), new Point(centerX, centerY - halfHeight) }
                    : new[] { new Point(centerX - halfWidth, centerY - halfHeight), new Point(centerX + halfWidth, centerY - halfHeight), new Point(centerX, centerY + halfHeight) };
                graphics.FillPolygon(arrowBrush, arrow);
            }

            if (showSeparator)
            {
                int y = position == DockStyle.Top ? bounds.Bottom - 1 : bounds.Top;
                graphics.DrawLine(pen, bounds.Left, y, bounds.Right, y);
            }
        }
    }

    /// <summary>
    /// Hosts the optional scroll bar of a list and draws it.
    /// </summary>
    public class ScrollBarHost
    {
        /// <summary>
        /// Gets or sets the scroll bar drawn in the list (none by default).
        /// </summary>
        public Control ScrollBar { get; set; }

        public void Paint(PaintEventArgs e)
        {
            var scrollBar = ScrollBar;
            if (scrollBar != null && scrollBar.Visible)
            {
                using (var bitmap = new Bitmap(scrollBar.Width, scrollBar.Height))
                {
                    scrollBar.DrawToBitmap(bitmap, new Rectangle(Point.Empty, scrollBar.Size));
                    e.Graphics.DrawImage(bitmap, scrollBar.Location);
                }
            }
        }
    }
}
