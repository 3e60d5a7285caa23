// Stand-in for WPF's System.Windows.Freezable (WindowsBase): the base of the images (bitmaps)
// that 018's ResourcesWpfMapper freezes before it caches them.
namespace System.Windows
{
    public abstract class Freezable : DependencyObject
    {
        private bool isFrozen;

        public void Freeze()
        {
            isFrozen = true;
        }
    }
}
