using System;
using System.Threading;
using Telbezo.Palplus.PalPlusApi.Task.Channels;
using Telbezo.Palplus.PalPlusApi.Task.Collections;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    /// <summary>
    /// Runs started tasks one after the other through its synchronization context and terminates
    /// each with its outcome. A derived scheduler decides in <see cref="OnProcessTask"/> how a
    /// task is executed; by default its work runs and its result is the task's result. Tasks are
    /// dispatched only while the scheduler is enabled and no abort is pending.
    /// </summary>
    public abstract class TaskScheduler : BackgroundWorker
    {
        private static readonly TaskScheduler defaultScheduler = new ThreadPoolTaskScheduler();

        private readonly object syncRoot = new object();
        private readonly TaskQueue queue = new TaskQueue();

        /// <summary>
        /// True while a run is dispatched to drain the queue; guarded by syncRoot.
        /// </summary>
        private bool processing;

        protected TaskScheduler(SynchronizationContext synchronizationContext)
            : base(synchronizationContext)
        {
        }

        /// <summary>
        /// Gets the scheduler that runs each task on a thread pool thread of its own.
        /// </summary>
        public static TaskScheduler Default
        {
            get { return defaultScheduler; }
        }

        /// <summary>
        /// Creates a scheduler that runs tasks in the synchronization context of the calling
        /// thread, e.g. the UI thread. Throws InvalidOperationException when the thread has none.
        /// </summary>
        public static TaskScheduler FromCurrentSynchronizationContext()
        {
            var context = SynchronizationContext.Current;
            if (context == null)
            {
                throw new InvalidOperationException("The current thread has no SynchronizationContext.");
            }
            return new SynchronizationContextTaskScheduler(context);
        }

        /// <summary>
        /// Queues a started task and dispatches a run to process the queue unless one is active.
        /// </summary>
        protected internal virtual void QueueTask(Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }
            bool dispatch;
            lock (syncRoot)
            {
                queue.Enqueue(task);
                dispatch = !processing;
                processing = true;
            }
            if (dispatch)
            {
                Start(null);
            }
        }

        /// <summary>
        /// Processes the queued tasks until the queue is empty or an abort is pending.
        /// </summary>
        protected override void RunAsync(object state)
        {
            while (true)
            {
                Task task;
                lock (syncRoot)
                {
                    if (IsAbortPending || !queue.TryDequeue(out task))
                    {
                        processing = false;
                        return;
                    }
                }
                ProcessTask(task);
            }
        }

        /// <summary>
        /// Terminates a cancelled task, otherwise hands it to OnProcessTask; an exception from
        /// there fails the task.
        /// </summary>
        protected void ProcessTask(Task task)
        {
            if (task.CancellationToken.IsCancellationRequested)
            {
                CompleteWithCancel(task);
                return;
            }
            try
            {
                task.MarkRunning();
                OnProcessTask(task);
            }
            catch (Exception e)
            {
                CompleteWithFail(task, e);
            }
        }

        /// <summary>
        /// Executes the task; by default runs its work and terminates it with the work's result.
        /// </summary>
        protected virtual void OnProcessTask(Task task)
        {
            var result = task.Execute();
            CompleteWithSucceed(task, result);
        }

        /// <summary>
        /// Restarts processing of tasks queued while the scheduler was disabled.
        /// </summary>
        protected override void SetState(bool enabled)
        {
            if (!enabled)
            {
                return;
            }
            bool dispatch;
            lock (syncRoot)
            {
                dispatch = queue.Count > 0 && !processing;
                processing = processing || dispatch;
            }
            if (dispatch)
            {
                Start(null);
            }
        }

        protected void CompleteWithSucceed(Task task, object result)
        {
            task.Complete(result, null, false, false, false);
        }

        protected void CompleteWithFail(Task task, Exception exception)
        {
            task.Complete(null, exception, true, false, false);
        }

        protected void CompleteWithCancel(Task task)
        {
            task.Complete(null, null, false, true, false);
        }

        /// <summary>
        /// Terminates the task as refused, with the exception that made the scheduler refuse it
        /// (may be null).
        /// </summary>
        protected void CompleteWithRefuse(Task task, Exception exception, string reason)
        {
            task.Complete(null, exception, false, false, true);
        }

        /// <summary>
        /// Runs each task on a thread pool thread of its own, so tasks run side by side.
        /// </summary>
        private sealed class ThreadPoolTaskScheduler : TaskScheduler
        {
            internal ThreadPoolTaskScheduler()
                : base(new ThreadPoolSynchronizationContext())
            {
                Enabled = true;
            }

            protected internal override void QueueTask(Task task)
            {
                if (task == null)
                {
                    throw new ArgumentNullException("task");
                }
                DispatchCallback(state => ProcessTask((Task)state), task);
            }
        }

        /// <summary>
        /// Runs tasks one after the other in a given synchronization context.
        /// </summary>
        private sealed class SynchronizationContextTaskScheduler : TaskScheduler
        {
            internal SynchronizationContextTaskScheduler(SynchronizationContext context)
                : base(context)
            {
                Enabled = true;
            }
        }
    }
}
