/*
 * Creates or chains tasks and gives each new task a name. Each overload forwards its arguments to
 * the factory's StartNew, to the task's ContinueWith, or to the Continuation overloads in
 * ContinuationExtensions. It then sets Name on the task it gets back and returns that task.
 */
using System;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    public static class TaskTraceExtensions
    {
        public static Task StartNew(this TaskFactory factory, string name, Action action)
        {
            var task = factory.StartNew(action);
            // Name is set only after StartNew returns, so the action itself may run before the
            // name is assigned.
            task.Name = name;
            return task;
        }

        public static Task StartNew(this TaskFactory factory, string name, Action action, object state,
            CancellationToken token, TaskCreationOptions options, TaskScheduler scheduler)
        {
            var task = factory.StartNew(action, state, token, options, scheduler);
            task.Name = name;
            return task;
        }

        public static Task ContinueWith(this Task task, string name, Action<Task> action)
        {
            // The name goes to the continuation task, not to the antecedent task passed in.
            var newTask = task.ContinueWith(action);
            newTask.Name = name;
            return newTask;
        }

        public static Task ContinueWith(this Task task, string name, Action<Task> action, TaskScheduler scheduler)
        {
            var newTask = task.ContinueWith(action, scheduler);
            newTask.Name = name;
            return newTask;
        }

        public static Task ContinueWith<TResult>(this Task<TResult> task, string name, Continuation<TResult> continuation)
        {
            // Resolves to the ContinuationExtensions overload, which wraps the handlers in a
            // delegate; the name is set on the task that overload returns.
            var newTask = task.ContinueWith(continuation);
            newTask.Name = name;
            return newTask;
        }

        public static Task ContinueWith(this Task task, string name, Continuation continuation)
        {
            var newTask = task.ContinueWith(continuation);
            newTask.Name = name;
            return newTask;
        }

        public static Task ContinueWith<TResult>(this Task<TResult> task, string name, Continuation<TResult> continuation, TaskScheduler taskScheduler)
        {
            var newTask = task.ContinueWith(continuation, taskScheduler);
            newTask.Name = name;
            return newTask;
        }

        public static Task ContinueWith(this Task task, string name, Continuation continuation, TaskScheduler taskScheduler)
        {
            var newTask = task.ContinueWith(continuation, taskScheduler);
            newTask.Name = name;
            return newTask;
        }
    }
}
