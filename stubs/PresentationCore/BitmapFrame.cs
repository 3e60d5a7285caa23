// Stand-in for WPF's System.Windows.Media.Imaging.BitmapFrame (PresentationCore): one decoded
// image of a BitmapDecoder.
namespace System.Windows.Media.Imaging
{
    public class BitmapFrame : BitmapSource
    {
        internal BitmapFrame(int pixelWidth, int pixelHeight, byte[] pixels)
            : base(pixelWidth, pixelHeight, pixels)
        {
        }
    }
}
