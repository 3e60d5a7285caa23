// Stand-in for WPF's System.Windows.Media.Brush (PresentationCore): the paint type that the
// logbook view model holds in its row and highlight brush properties.
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }
}
