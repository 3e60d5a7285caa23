// Stand-in for WPF's System.Windows.DependencyObject (WindowsBase): here only the base class
// between DispatcherObject and Freezable, as in WPF.
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyObject : DispatcherObject
    {
    }
}
