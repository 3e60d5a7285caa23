/*
 * Draws a two-tone edge around a rectangle: light gray on the bottom and right, blue-gray on the
 * top and left, using two static pens that every call shares.
 */
namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    using System.Drawing;

    internal static class EditControlRenderer
    {
        static readonly Pen blackPen = new System.Drawing.Pen(Color.FromArgb(0x59, 0x8B, 0xA6));
        static readonly Pen grayPen = new Pen(Brushes.LightGray);
        
        internal static void RenderSelectedBorder(Graphics graphics,
            System.Drawing.Rectangle editBounds)
        {
            graphics.DrawLine(grayPen, editBounds.X, editBounds.Bottom, editBounds.Right, editBounds.Bottom);
            graphics.DrawLine(grayPen, editBounds.Right, editBounds.Y, editBounds.Right, editBounds.Bottom);
            // These lines are drawn last, so they cover the gray at the top-right and bottom-left
            // corner points.
            graphics.DrawLine(blackPen, editBounds.X, editBounds.Y, editBounds.Right, editBounds.Y);
            graphics.DrawLine(blackPen, editBounds.X, editBounds.Y, editBounds.X, editBounds.Bottom);
        }
    }
}
