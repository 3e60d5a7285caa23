// Stand-in for WPF's System.Windows.Media.Imaging.BitmapCacheOption (PresentationCore): when the
// decoder reads its stream, with WPF's values (callers compile them in as constants).
namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        Default = 0,
        OnDemand = 0,
        OnLoad = 1,
        None = 2
    }
}
