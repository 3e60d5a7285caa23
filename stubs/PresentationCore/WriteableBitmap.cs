// Stand-in for WPF's System.Windows.Media.Imaging.WriteableBitmap (PresentationCore): a copy of a
// bitmap's pixels, which 018's ResourcesWpfMapper makes of each decoded image and freezes.
namespace System.Windows.Media.Imaging
{
    public sealed class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(BitmapSource source)
            : base(source.PixelWidth, source.PixelHeight, (byte[])source.Pixels.Clone())
        {
        }
    }
}
