/*
 * Routes a finished task to handlers set by the caller. Each class holds success, failure, refusal
 * and termination handlers that can each be set only once. Its InvokeContinuationHandler is called
 * from ContinuationExtensions with the continuation itself as the second argument, and it picks a
 * handler from the task's state. A failed task whose exception counts as a framework exception has
 * that exception rethrown instead of running a handler. Otherwise a canceled or failed task goes
 * to OnFail and any other task to OnSucceed, and OnTerminate runs afterwards. The generic class
 * passes the task to handlers as Task<TResult>.
 */
using System;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    public class Continuation<TResult> : ContinuationBase
    {
        private Action<Task<TResult>> onSucceed;
        private Action<Task<TResult>> onFail;
        private Action<Task<TResult>> onRefuse;
        private Action<Task<TResult>> onTerminate;

        public Action<Task<TResult>> OnSucceed
        {
            get => onSucceed;
            set
            {
                // A non-null handler cannot be replaced, and any later set throws, even a set to
                // null. Setting null first leaves the slot open.
                if (onSucceed != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onSucceed = value;
            }
        }

        public Action<Task<TResult>> OnTerminate
        {
            get => onTerminate;
            set
            {
                if (onTerminate != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onTerminate = value;
            }
        }

        public Action<Task<TResult>> OnFail
        {
            get => onFail;
            set
            {
                if (onFail != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onFail = value;
            }
        }

        public Action<Task<TResult>> OnRefuse
        {
            get => onRefuse;
            set
            {
                if (onRefuse != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onRefuse = value;
            }
        }

        protected internal override void InvokeContinuationHandler(Task terminatedTask, ContinuationBase continuationObject)
        {
            // The cast requires a Continuation<TResult>; the extensions pass the same continuation
            // the method is called on.
            var cont = (Continuation<TResult>)continuationObject;

            if (terminatedTask.Failed && terminatedTask.Exception.IsFrameworkException())
            {
                if (terminatedTask.Exception != null)
                {
                    ((Action<Task>)((failedTask) =>
                    {
                        // The exception leaves this method, so neither OnFail nor OnTerminate runs
                        // for such a task.
                        throw terminatedTask.Exception;
                    }))(terminatedTask);
                }
            }
            else
            {
                // Cancellation counts as failure. For example, a canceled task runs OnFail and
                // then OnTerminate, and a completed one runs OnSucceed and then OnTerminate.
                // Handlers that are not set are skipped.
                var toInvoke = (terminatedTask.Cancelled || terminatedTask.Failed) ? cont.OnFail : cont.OnSucceed;
                // The cast throws InvalidCastException if the finished task is not a
                // Task<TResult>.
                toInvoke?.Invoke((Task<TResult>)terminatedTask);
                cont.OnTerminate?.Invoke((Task<TResult>)terminatedTask);
            }
        }
    }

    public class Continuation : ContinuationBase
    {
        private Action<Task> onSucceed;
        private Action<Task> onFail;
        private Action<Task> onRefuse;
        private Action<Task> onTerminate;

        public Action<Task> OnSucceed
        {
            get => onSucceed;
            set
            {
                if (onSucceed != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onSucceed = value;
            }
        }

        public Action<Task> OnTerminate
        {
            get => onTerminate;
            set
            {
                if (onTerminate != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onTerminate = value;
            }
        }

        public Action<Task> OnFail
        {
            get => onFail;
            set
            {
                if (onFail != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onFail = value;
            }
        }

        public Action<Task> OnRefuse
        {
            get => onRefuse;
            set
            {
                if (onRefuse != null)
                    throw new System.InvalidOperationException("Cannot replace action that has already been set.");
                onRefuse = value;
            }
        }

        protected internal override void InvokeContinuationHandler(Task terminatedTask, ContinuationBase continuationObject)
        {
            // Same dispatch as the generic class, but handlers receive the task as a plain Task,
            // so the task needs no cast.
            var cont = (Continuation)continuationObject;

            if (terminatedTask.Failed && terminatedTask.Exception.IsFrameworkException())
            {
                if (terminatedTask.Exception != null)
                {
                    ((Action<Task>)((failedTask) =>
                    {
                        throw terminatedTask.Exception;
                    }))(terminatedTask);
                }
            }
            else
            {
                var toInvoke = (terminatedTask.Cancelled || terminatedTask.Failed) ? cont.OnFail : cont.OnSucceed;
                toInvoke?.Invoke(terminatedTask);
                cont.OnTerminate?.Invoke(terminatedTask);
            }
        }
    }

    public abstract class ContinuationBase
    {
        protected internal abstract void InvokeContinuationHandler(Task terminatedTask, ContinuationBase continuation);
    }
}
