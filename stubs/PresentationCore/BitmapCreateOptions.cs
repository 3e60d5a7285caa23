// Stand-in for WPF's System.Windows.Media.Imaging.BitmapCreateOptions (PresentationCore): the
// decoder's options, with WPF's values (callers compile them in as constants).
namespace System.Windows.Media.Imaging
{
    [Flags]
    public enum BitmapCreateOptions
    {
        None = 0,
        PreservePixelFormat = 1,
        DelayCreation = 2,
        IgnoreColorProfile = 4,
        IgnoreImageCache = 8
    }
}
