using System;

namespace Telbezo.Palplus.PalPlusApi.Task.Executable
{
    /// <summary>
    /// The work of a task: a delegate with or without the task's state argument, with or without
    /// a result.
    /// </summary>
    public sealed class TaskAction
    {
        private readonly Func<object, object> body;

        private TaskAction(Func<object, object> body)
        {
            this.body = body;
        }

        public static TaskAction From(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            return new TaskAction(state =>
            {
                action();
                return null;
            });
        }

        public static TaskAction From<TResult>(Func<TResult> function)
        {
            if (function == null)
            {
                throw new ArgumentNullException("function");
            }
            return new TaskAction(state => function());
        }

        /// <summary>
        /// Runs the work with the task's state and returns its result (null for an action).
        /// </summary>
        public object Execute(object state)
        {
            return body(state);
        }
    }
}
