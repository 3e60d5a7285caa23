// Stand-in for WPF's System.Windows.Media.Imaging.BitmapSource (PresentationCore): the image type
// that the tray and wizard view models hold in fields and properties, here the decoded pixels
// (32 bits per pixel, BGRA) of a bitmap; a freezable, as in WPF.
namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : Freezable
    {
        internal BitmapSource(int pixelWidth, int pixelHeight, byte[] pixels)
        {
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            Pixels = pixels;
        }

        internal int PixelWidth { get; private set; }

        internal int PixelHeight { get; private set; }

        internal byte[] Pixels { get; private set; }
    }
}
