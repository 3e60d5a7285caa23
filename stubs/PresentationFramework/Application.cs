// Stand-in for WPF's System.Windows.Application (PresentationFramework): the application object on
// whose dispatcher the temperature chart view model runs its updates. As in WPF, Current is the first
// Application created in the AppDomain, and null while none is.
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        private static Application current;

        public Application()
        {
            if (current != null)
            {
                throw new InvalidOperationException("Cannot create more than one System.Windows.Application instance in the same AppDomain.");
            }
            current = this;
        }

        public static Application Current
        {
            get { return current; }
        }
    }
}
