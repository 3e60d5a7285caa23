using System;
using System.Threading;

namespace Telbezo.Palplus.Base.Threading
{
    /// <summary>
    /// Runs a work item on a thread of its own. An exception of the work item is handed to the
    /// exception handler (by default <see cref="AppEnvironment.DefaultThreadExceptionHandler"/>)
    /// when the handler requires it to be caught; otherwise it ends the thread.
    /// </summary>
    public class ThreadWorkItem
    {
        private readonly ThreadWorkItemStart start;
        private readonly Thread thread;

        public ThreadWorkItem(ThreadWorkItemStart start)
            : this(start, AppEnvironment.DefaultThreadExceptionHandler)
        {
        }

        public ThreadWorkItem(ThreadWorkItemStart start, IThreadWorkItemExceptionHandler exceptionHandler)
        {
            if (start == null)
            {
                throw new ArgumentNullException("start");
            }
            this.start = start;
            ExceptionHandler = exceptionHandler;
            thread = new Thread(Run);
        }

        public IThreadWorkItemExceptionHandler ExceptionHandler { get; private set; }

        public bool IsBackground
        {
            get { return thread.IsBackground; }
            set { thread.IsBackground = value; }
        }

        public void Start()
        {
            thread.Start();
        }

        private void Run()
        {
            try
            {
                start();
            }
            catch (Exception e)
            {
                if (ExceptionHandler == null || !ExceptionHandler.RequiresCatchingException(e))
                {
                    throw;
                }
                ExceptionHandler.Handle(e);
            }
        }
    }
}
