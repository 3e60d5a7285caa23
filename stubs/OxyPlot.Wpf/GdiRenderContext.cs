// Part of the stand-in for OxyPlot.Wpf (see PngExporter.cs): an OxyPlot render context that draws
// lines, polygons and text on a System.Drawing Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.Wpf
{
    internal sealed class GdiRenderContext : RenderContextBase, IDisposable
    {
        private readonly Graphics graphics;
        private GraphicsState clipState;

        public GdiRenderContext(Graphics graphics)
        {
            this.graphics = graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            RendersToScreen = false;
        }

        /// <summary>
        /// The aliased flag is ignored here and in DrawPolygon, so everything is smoothed.
        /// OxyPlot.Wpf's render context draws aliased shapes with aliased edges.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0)
            {
                return;
            }
            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
            {
                graphics.DrawLines(pen, ToPoints(points));
            }
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2)
            {
                return;
            }
            var pts = ToPoints(points);
            if (fill.IsVisible())
            {
                using (var brush = new SolidBrush(ToColor(fill)))
                {
                    graphics.FillPolygon(brush, pts);
                }
            }
            if (stroke.IsVisible() && thickness > 0)
            {
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                {
                    graphics.DrawPolygon(pen, pts);
                }
            }
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                var size = graphics.MeasureString(text, font);
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                var state = graphics.Save();
                graphics.TranslateTransform((float)p.X, (float)p.Y);
                graphics.RotateTransform((float)rotation);
                graphics.DrawString(text, font, brush, dx, dy);
                graphics.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            {
                var size = graphics.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override bool SetClip(OxyRect clippingRectangle)
        {
            ResetClip();
            clipState = graphics.Save();
            graphics.SetClip(new RectangleF((float)clippingRectangle.Left, (float)clippingRectangle.Top, (float)clippingRectangle.Width, (float)clippingRectangle.Height), CombineMode.Intersect);
            return true;
        }

        public override void ResetClip()
        {
            if (clipState != null)
            {
                graphics.Restore(clipState);
                clipState = null;
            }
        }

        public void Dispose()
        {
            ResetClip();
        }

        private static PointF[] ToPoints(IList<ScreenPoint> points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private static Color ToColor(OxyColor color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0)
            {
                pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            }
            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel
                : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
        {
            var style = fontWeight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular;
            var family = string.IsNullOrEmpty(fontFamily) ? FontFamily.GenericSansSerif.Name : fontFamily;
            return new Font(family, (float)Math.Max(fontSize, 1), style, GraphicsUnit.Pixel);
        }
    }
}
