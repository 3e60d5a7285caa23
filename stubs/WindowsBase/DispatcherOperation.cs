// Stand-in for WPF's System.Windows.Threading.DispatcherOperation (WindowsBase): a delegate and
// its arguments queued on a dispatcher; Invoke waits on it from other threads.
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace System.Windows.Threading
{
    public sealed class DispatcherOperation
    {
        private readonly Delegate method;
        private readonly object[] args;
        private readonly ManualResetEventSlim completed = new ManualResetEventSlim();

        internal DispatcherOperation(Delegate method, DispatcherPriority priority, object[] args)
        {
            this.method = method;
            this.args = args;
            Priority = priority;
        }

        internal DispatcherPriority Priority { get; private set; }

        /// <summary>
        /// True for an operation of Invoke from another thread: its exception goes to the caller.
        /// </summary>
        internal bool Waited { get; set; }

        internal object Result { get; private set; }

        internal Exception Exception { get; private set; }

        internal WaitHandle Completed
        {
            get { return completed.WaitHandle; }
        }

        /// <summary>
        /// Runs the delegate; an exception it throws is kept for a waiting Invoke, else rethrown.
        /// </summary>
        internal void Run()
        {
            try
            {
                Result = method.DynamicInvoke(args);
            }
            catch (TargetInvocationException e)
            {
                Exception = e.InnerException;
                if (!Waited)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            finally
            {
                completed.Set();
            }
        }
    }
}
