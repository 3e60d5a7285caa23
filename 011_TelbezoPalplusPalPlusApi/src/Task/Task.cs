using System;
using System.Collections.Generic;
using System.Threading;
using Telbezo.Palplus.PalPlusApi.Task.Executable;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    /// <summary>
    /// A unit of work that a <see cref="TaskScheduler"/> runs. A task is created, started on a
    /// scheduler and then terminates in one of four ways: succeeded, failed (with an exception),
    /// cancelled (its token was cancelled before it ran) or refused (the scheduler would not run
    /// it). Continuations run on their own scheduler once the task terminated.
    /// </summary>
    public class Task
    {
        private readonly TaskAction action;
        private readonly object asyncState;
        private readonly CancellationToken cancellationToken;
        private readonly TaskScheduler scheduler;

        private readonly object syncRoot = new object();
        private readonly ManualResetEvent terminated = new ManualResetEvent(false);
        private readonly List<KeyValuePair<Task, TaskScheduler>> continuations = new List<KeyValuePair<Task, TaskScheduler>>();

        private TaskStatus status = TaskStatus.Created;
        private bool failed;
        private bool cancelled;
        private bool refused;
        private Exception exception;
        private object result;

        private static readonly TaskFactory factory = new TaskFactory();

        public Task(Action action)
            : this(action, null, CancellationToken.None, TaskCreationOptions.None, null)
        {
        }

        public Task(Action action, object state)
            : this(action, state, CancellationToken.None, TaskCreationOptions.None, null)
        {
        }

        public Task(Action action, object state, CancellationToken cancellationToken)
            : this(action, state, cancellationToken, TaskCreationOptions.None, null)
        {
        }

        public Task(Action action, object state, TaskCreationOptions creationOptions)
            : this(action, state, CancellationToken.None, creationOptions, null)
        {
        }

        /// <summary>
        /// Creates a task that <see cref="Start()"/> starts on the given scheduler.
        /// </summary>
        public Task(Action action, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions, TaskScheduler scheduler)
            : this(TaskAction.From(action), state, cancellationToken, creationOptions, scheduler)
        {
        }

        internal Task(TaskAction action, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions, TaskScheduler scheduler)
        {
            this.action = action;
            this.asyncState = state;
            this.cancellationToken = cancellationToken;
            this.scheduler = scheduler;
        }

        /// <summary>
        /// Gets the factory that creates and starts tasks on the default scheduler.
        /// </summary>
        public static TaskFactory Factory
        {
            get { return factory; }
        }

        /// <summary>
        /// Gets or sets a name for tracing.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the state object the task was created with.
        /// </summary>
        public object AsyncState
        {
            get { return asyncState; }
        }

        public CancellationToken CancellationToken
        {
            get { return cancellationToken; }
        }

        public TaskStatus Status
        {
            get
            {
                lock (syncRoot)
                {
                    return status;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the task has terminated, whatever the outcome.
        /// </summary>
        public bool IsCompleted
        {
            get { return Status == TaskStatus.Terminated; }
        }

        public bool Failed
        {
            get
            {
                lock (syncRoot)
                {
                    return failed;
                }
            }
        }

        public bool Cancelled
        {
            get
            {
                lock (syncRoot)
                {
                    return cancelled;
                }
            }
        }

        public bool Refused
        {
            get
            {
                lock (syncRoot)
                {
                    return refused;
                }
            }
        }

        /// <summary>
        /// Gets the exception a failed task terminated with; a refused task may carry the
        /// exception that made the scheduler refuse it.
        /// </summary>
        public Exception Exception
        {
            get
            {
                lock (syncRoot)
                {
                    return exception;
                }
            }
        }

        /// <summary>
        /// Gets the result the task terminated with.
        /// </summary>
        protected object ResultObject
        {
            get
            {
                lock (syncRoot)
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Starts the task on the scheduler given at creation, or on the default scheduler.
        /// </summary>
        public void Start()
        {
            Start(scheduler ?? TaskScheduler.Default);
        }

        /// <summary>
        /// Starts the task on the given scheduler. A task can be started once.
        /// </summary>
        public void Start(TaskScheduler taskScheduler)
        {
            if (taskScheduler == null)
            {
                throw new ArgumentNullException("taskScheduler");
            }
            lock (syncRoot)
            {
                if (status != TaskStatus.Created && status != TaskStatus.WaitingForActivation)
                {
                    throw new InvalidOperationException("The task has already been started.");
                }
                status = TaskStatus.WaitingToRun;
            }
            taskScheduler.QueueTask(this);
        }

        /// <summary>
        /// Blocks until the task has terminated.
        /// </summary>
        public void Wait()
        {
            terminated.WaitOne();
        }

        /// <summary>
        /// Blocks until the task has terminated or the timeout has elapsed; returns false on
        /// timeout.
        /// </summary>
        public bool Wait(int millisecondsTimeout)
        {
            return terminated.WaitOne(millisecondsTimeout, false);
        }

        /// <summary>
        /// Runs the action with this task once it has terminated, on the default scheduler.
        /// </summary>
        public Task ContinueWith(Action<Task> continuationAction)
        {
            return ContinueWith(continuationAction, TaskScheduler.Default);
        }

        /// <summary>
        /// Runs the action with this task once it has terminated, on the given scheduler. The
        /// returned task terminates when the action has run; it fails if the action throws.
        /// </summary>
        public Task ContinueWith(Action<Task> continuationAction, TaskScheduler taskScheduler)
        {
            if (continuationAction == null)
            {
                throw new ArgumentNullException("continuationAction");
            }
            if (taskScheduler == null)
            {
                throw new ArgumentNullException("taskScheduler");
            }
            var continuation = new Task(TaskAction.From(() => continuationAction(this)), null, CancellationToken.None, TaskCreationOptions.None, taskScheduler);
            bool startNow;
            lock (syncRoot)
            {
                startNow = status == TaskStatus.Terminated;
                if (!startNow)
                {
                    continuation.status = TaskStatus.WaitingForActivation;
                    continuations.Add(new KeyValuePair<Task, TaskScheduler>(continuation, taskScheduler));
                }
            }
            if (startNow)
            {
                continuation.Start(taskScheduler);
            }
            return continuation;
        }

        /// <summary>
        /// Runs the work of the task on the calling thread and returns its result.
        /// </summary>
        internal object Execute()
        {
            lock (syncRoot)
            {
                status = TaskStatus.Running;
            }
            return action.Execute(asyncState);
        }

        internal void MarkRunning()
        {
            lock (syncRoot)
            {
                if (status != TaskStatus.Terminated)
                {
                    status = TaskStatus.Running;
                }
            }
        }

        /// <summary>
        /// Terminates the task with the given outcome, releases the waiters and starts the
        /// continuations. Returns false when the task had already terminated.
        /// </summary>
        internal bool Complete(object taskResult, Exception taskException, bool isFailed, bool isCancelled, bool isRefused)
        {
            List<KeyValuePair<Task, TaskScheduler>> toStart;
            lock (syncRoot)
            {
                if (status == TaskStatus.Terminated)
                {
                    return false;
                }
                result = taskResult;
                exception = taskException;
                failed = isFailed;
                cancelled = isCancelled;
                refused = isRefused;
                status = TaskStatus.Terminated;
                toStart = new List<KeyValuePair<Task, TaskScheduler>>(continuations);
                continuations.Clear();
            }
            terminated.Set();
            foreach (var continuation in toStart)
            {
                continuation.Key.Start(continuation.Value);
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("[Task {0}: {1}{2}{3}{4}]", Name, Status, Failed ? " failed" : string.Empty,
                Cancelled ? " cancelled" : string.Empty, Refused ? " refused" : string.Empty);
        }
    }

    /// <summary>
    /// A task that terminates with a result.
    /// </summary>
    public class Task<TResult> : Task
    {
        public Task(Func<TResult> function, object state)
            : this(function, state, CancellationToken.None, TaskCreationOptions.None, null)
        {
        }

        public Task(Func<TResult> function, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
            : this(function, state, cancellationToken, creationOptions, null)
        {
        }

        public Task(Func<TResult> function, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions, TaskScheduler scheduler)
            : base(TaskAction.From(function), state, cancellationToken, creationOptions, scheduler)
        {
        }

        /// <summary>
        /// Waits for the task to terminate and gets its result; the default value when the task
        /// did not succeed.
        /// </summary>
        public TResult Result
        {
            get
            {
                Wait();
                var value = ResultObject;
                return value is TResult ? (TResult)value : default(TResult);
            }
        }
    }

    /// <summary>
    /// Tells the exceptions of programming and runtime faults from those of the work itself.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// True for exceptions that signal a fault in the program or runtime rather than a failure
        /// of the work: a null reference, an invalid cast, an index out of range, an invalid
        /// argument or operation, a missing implementation, or the runtime running out of
        /// memory or stack.
        /// </summary>
        public static bool IsFrameworkException(this Exception exception)
        {
            return exception is NullReferenceException
                || exception is InvalidCastException
                || exception is IndexOutOfRangeException
                || exception is ArgumentException
                || exception is InvalidOperationException
                || exception is NotImplementedException
                || exception is NotSupportedException
                || exception is OutOfMemoryException
                || exception is StackOverflowException
                || exception is AccessViolationException;
        }
    }
}
