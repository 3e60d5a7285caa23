// Stand-in for WPF's System.Windows.Threading.Dispatcher (WindowsBase): one work queue per thread.
// BeginInvoke queues a delegate; Invoke runs it at once on the dispatcher's own thread, and from
// other threads queues it and waits until the dispatcher's thread has run it; PushFrame runs the
// queue (by priority, then in the order queued) on the dispatcher's thread until the frame ends.
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        [ThreadStatic]
        private static Dispatcher current;

        private readonly Thread thread;
        private readonly List<DispatcherOperation> queue = new List<DispatcherOperation>();

        private Dispatcher()
        {
            thread = Thread.CurrentThread;
        }

        public static Dispatcher CurrentDispatcher
        {
            get { return current ?? (current = new Dispatcher()); }
        }

        public bool CheckAccess()
        {
            return thread == Thread.CurrentThread;
        }

        public DispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            var operation = new DispatcherOperation(method, DispatcherPriority.Normal, args);
            Enqueue(operation);
            return operation;
        }

        private void Enqueue(DispatcherOperation operation)
        {
            lock (queue)
            {
                // Higher priorities run first; equal priorities in the order queued.
                var index = queue.FindIndex(queued => queued.Priority < operation.Priority);
                queue.Insert(index < 0 ? queue.Count : index, operation);
                Monitor.PulseAll(queue);
            }
        }

        public object Invoke(DispatcherPriority priority, Delegate method)
        {
            return Invoke(method, priority, null);
        }

        public object Invoke(Delegate method, params object[] args)
        {
            return Invoke(method, DispatcherPriority.Normal, args);
        }

        private object Invoke(Delegate method, DispatcherPriority priority, object[] args)
        {
            if (CheckAccess())
            {
                var inline = new DispatcherOperation(method, priority, args);
                inline.Run();
                return inline.Result;
            }
            var operation = new DispatcherOperation(method, priority, args) { Waited = true };
            Enqueue(operation);
            operation.Completed.WaitOne();
            if (operation.Exception != null)
            {
                ExceptionDispatchInfo.Capture(operation.Exception).Throw();
            }
            return operation.Result;
        }

        /// <summary>
        /// Runs the current thread's queue until the frame's Continue is false, waiting for work
        /// while the queue is empty.
        /// </summary>
        public static void PushFrame(DispatcherFrame frame)
        {
            var dispatcher = CurrentDispatcher;
            while (frame.Continue)
            {
                DispatcherOperation operation = null;
                lock (dispatcher.queue)
                {
                    if (dispatcher.queue.Count > 0)
                    {
                        operation = dispatcher.queue[0];
                        dispatcher.queue.RemoveAt(0);
                    }
                    else if (frame.Continue)
                    {
                        Monitor.Wait(dispatcher.queue);
                    }
                }
                if (operation != null)
                {
                    operation.Run();
                }
            }
        }

        internal void Wake()
        {
            lock (queue)
            {
                Monitor.PulseAll(queue);
            }
        }
    }
}
