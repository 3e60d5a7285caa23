// Stand-in for WPF's System.Windows.Threading.DispatcherFrame (WindowsBase): a loop that
// Dispatcher.PushFrame runs until Continue turns false, which may be set from any thread.
namespace System.Windows.Threading
{
    public class DispatcherFrame : DispatcherObject
    {
        private volatile bool @continue = true;

        public bool Continue
        {
            get { return @continue; }
            set
            {
                @continue = value;
                Dispatcher.Wake();
            }
        }
    }
}
