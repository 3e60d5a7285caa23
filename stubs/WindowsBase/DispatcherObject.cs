// Stand-in for WPF's System.Windows.Threading.DispatcherObject (WindowsBase): an object bound to
// the dispatcher of the thread that created it (the base of Application, freezables, frames).
namespace System.Windows.Threading
{
    public abstract class DispatcherObject
    {
        private readonly Dispatcher dispatcher;

        protected DispatcherObject()
        {
            dispatcher = Dispatcher.CurrentDispatcher;
        }

        public Dispatcher Dispatcher
        {
            get { return dispatcher; }
        }
    }
}
