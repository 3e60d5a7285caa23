// Stand-in for WPF's System.Windows.Input.CommandManager (PresentationCore): the RequerySuggested
// event that the controls' commands hand their CanExecuteChanged handlers to, and
// InvalidateRequerySuggested, which raises it (WPF raises it later on the dispatcher; here at once).
namespace System.Windows.Input
{
    public sealed class CommandManager
    {
        private CommandManager()
        {
        }

        public static event EventHandler RequerySuggested;

        public static void InvalidateRequerySuggested()
        {
            var handler = RequerySuggested;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }
}
