// Stand-in for OxyPlot.Wpf's OxyPlot.Wpf.PngExporter: renders a plot model of the given size on
// the given background into a PNG stream or a WPF bitmap. Drawing is done with System.Drawing
// (GdiRenderContext) instead of a WPF visual.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace OxyPlot.Wpf
{
    public class PngExporter
    {
        public PngExporter()
        {
            Width = 700;
            Height = 400;
            Background = OxyColors.White;
        }

        public int Width { get; set; }

        public int Height { get; set; }

        public OxyColor Background { get; set; }

        public void Export(IPlotModel model, Stream stream)
        {
            using (var bitmap = Render(model))
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// Returns a frozen frame decoded from the PNG that this stub writes, unlike OxyPlot.Wpf,
        /// which renders the plot straight into a RenderTargetBitmap.
        /// </summary>
        public BitmapSource ExportToBitmap(IPlotModel model)
        {
            var stream = new MemoryStream();
            Export(model, stream);
            stream.Position = 0;
            var decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            var frame = decoder.Frames[0];
            frame.Freeze();
            return frame;
        }

        private Bitmap Render(IPlotModel model)
        {
            var bitmap = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var rc = new GdiRenderContext(graphics))
            {
                if (Background.IsVisible())
                {
                    rc.DrawRectangle(new OxyRect(0, 0, Width, Height), Background, OxyColors.Undefined, 0);
                }
                model.Update(true);
                model.Render(rc, Width, Height);
            }
            return bitmap;
        }
    }
}
